using System;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {
	/// <summary>
	/// Resolves overlaps between stacked data point labels by moving one label of each colliding
	/// pair vertically. X positions are never changed.
	/// </summary>
	internal class StackedLabelCollisionHandler : ILabelCollisionHandler {
		public const double DefaultMargin = 2.0;

		#region AreBothLabelsBelowDataPoint

		/// <summary>
		/// Determines whether both labels are below data point.
		/// </summary>
		/// <param name="firstLabel">The first label.</param>
		/// <param name="secondLabel">The second label.</param>
		/// <returns><c>true</c> if both labels are below data point; otherwise, <c>false</c>.</returns>
		private static bool AreBothLabelsBelowDataPoint(DataPointLabel firstLabel, DataPointLabel secondLabel) {
			var desiredY1 = firstLabel.DesiredPosition.Y;
			var desiredY2 = secondLabel.DesiredPosition.Y;
			// Screen Y grows downward, so a label is below its data point when its desired Y is
			// greater than its origin Y. This returns true only when both labels are below.
			return (firstLabel.labelInfo.LabelOriginY < desiredY1) && (secondLabel.labelInfo.LabelOriginY < desiredY2);
		}

		#endregion
		#region AreBoundsColliding

		/// <summary>
		/// Determines whether bounds collide within margin.
		/// </summary>
		/// <param name="firstBounds">The first bounds.</param>
		/// <param name="secondBounds">The second bounds.</param>
		/// <returns><c>true</c> if both rects are colliding closer than margin; otherwise, <c>false</c>.</returns>
		private static bool AreBoundsColliding(Rect firstBounds, Rect secondBounds) {
			// Each rect is padded by DefaultMargin on every side, so labels count as colliding
			// until they are at least 4 pixels apart. For example, if the first spans X 0..10 and
			// the second starts at 13, then 11 < 12 and they collide; starting at 14 they do not.
			return (((secondBounds.X - DefaultMargin) < ((firstBounds.X + firstBounds.Width) + DefaultMargin)) && ((secondBounds.X + secondBounds.Width) + DefaultMargin > (firstBounds.X - DefaultMargin)) && ((secondBounds.Y - DefaultMargin) < ((firstBounds.Y + firstBounds.Height) + DefaultMargin)) && ((secondBounds.Y + secondBounds.Height) + DefaultMargin > (firstBounds.Y - DefaultMargin)));
		}

		#endregion
		#region AreLabelsColliding

		/// <summary>
		/// Determines whether two labels are colliding.
		/// </summary>
		/// <param name="firstLabel">The first label.</param>
		/// <param name="secondLabel">The second label.</param>
		/// <returns><c>true</c> if both labels are colliding; otherwise, <c>false</c>.</returns>
		private static bool AreLabelsColliding(DataPointLabel firstLabel, DataPointLabel secondLabel) {
			var firstBounds = firstLabel.CachedBounds;
			var secondBounds = secondLabel.CachedBounds;
			return AreBoundsColliding(firstBounds, secondBounds);
		}

		#endregion
		#region GetCollidingLabel

		/// <summary>
		/// Gets the colliding label.
		/// </summary>
		/// <param name="label">The label.</param>
		/// <param name="allLabels">All labels.</param>
		/// <returns>The next label which <paramref name="label"/> collides with; <c>null</c> if none.</returns>
		private static DataPointLabel GetCollidingLabel(DataPointLabel label, IEnumerable<DataPointLabel> allLabels) {
			// Returns the first collider in enumeration order, not the nearest one. The label
			// itself is excluded by reference.
			foreach (DataPointLabel otherLabel in allLabels)
				if (otherLabel != label)
					if (AreLabelsColliding(label, otherLabel))
						return otherLabel;
			return null;

		}

		#endregion
		#region GetLabelToBeMoved

		/// <summary>
		/// Returns the label that is placed further from the data point.
		/// </summary>
		/// <param name="firstLabel">The first label.</param>
		/// <param name="secondLabel">The second label.</param>
		/// <returns>The label that is placed further from the data point.</returns>
		private static DataPointLabel GetLabelToBeMoved(DataPointLabel firstLabel, DataPointLabel secondLabel) {
			DataPointLabel labelToBeMoved = firstLabel;
			var areBothLabelsBelowDataPoint = AreBothLabelsBelowDataPoint(firstLabel, secondLabel);
			// Only origin Y is compared. When both labels are below their points, the label with
			// the lower origin moves. Otherwise the label with the higher origin moves, so the
			// label nearer its own point stays.
			if ((areBothLabelsBelowDataPoint && IsFirstLabelHigherThanSecondLabel(firstLabel, secondLabel)) ||
				(!areBothLabelsBelowDataPoint && IsFirstLabelLowerThanSecondLabel(firstLabel, secondLabel))
			   ) {
				labelToBeMoved = secondLabel;
			}
			else {
				// On equal origins, the higher series index moves. When the first label's index is
				// greater than or equal to the second's, the first label moves.
				if ((firstLabel.labelInfo.LabelOriginY == secondLabel.labelInfo.LabelOriginY) && (firstLabel.labelInfo.SeriesIndex < secondLabel.labelInfo.SeriesIndex)) {
					labelToBeMoved = secondLabel;
				}
			}
			return labelToBeMoved;
		}

		#endregion
		#region GetLabelToStay

		/// <summary>
		/// Gets the label which doesn't move in this pair of labels.
		/// </summary>
		/// <param name="label">The label.</param>
		/// <param name="otherLabel">The other label.</param>
		/// <returns>The label which doesn't move in this pair of labels.</returns>
		private static DataPointLabel GetLabelToStay(DataPointLabel label, DataPointLabel otherLabel) {
			// This must agree with GetLabelToBeMoved so that each pair splits into exactly one
			// mover and one stayer.
			var labelToMove = GetLabelToBeMoved(label, otherLabel);
			if (labelToMove != label) {
				return label;
			}
			return otherLabel;
		}

		#endregion
		#region IsFirstLabelLowerThanSecondLabel

		/// <summary>
		/// Determines whether one label is lower than second.
		/// </summary>
		/// <param name="firstLabel">The first label.</param>
		/// <param name="secondLabel">The second label.</param>
		/// <returns><c>true</c> if first label is lower; otherwise, <c>false</c>.</returns>
		private static bool IsFirstLabelLowerThanSecondLabel(DataPointLabel firstLabel, DataPointLabel secondLabel) {
			var label1Y = firstLabel.labelInfo.LabelOriginY;
			var label2Y = secondLabel.labelInfo.LabelOriginY;
			return (label1Y > label2Y);
		}

		#endregion
		#region IsFirstLabelHigherThanSecondLabel

		/// <summary>
		/// Determines whether an label is higher than second.
		/// </summary>
		/// <param name="firstLabel">The first label.</param>
		/// <param name="secondLabel">The second label.</param>
		/// <returns><c>true</c> if first label is higher; otherwise, <c>false</c>.</returns>
		private static bool IsFirstLabelHigherThanSecondLabel(DataPointLabel firstLabel, DataPointLabel secondLabel) {
			return (firstLabel.labelInfo.LabelOriginY < secondLabel.labelInfo.LabelOriginY);
		}

		#endregion
		#region MoveLabelToAvoidCollision

		/// <summary>
		/// Moves the label to avoid collision.
		/// </summary>
		/// <param name="label">The label.</param>
		/// <param name="otherLabel">The other label.</param>
		private static void MoveLabelToAvoidCollision(DataPointLabel label, DataPointLabel otherLabel) {
			var labelToMove = GetLabelToBeMoved(label, otherLabel);
			var labelToStay = GetLabelToStay(label, otherLabel);

			var movedLabelBounds = labelToMove.CachedBounds;
			var fixedLabelBounds = labelToStay.CachedBounds;
			// The gap of 2 * DefaultMargin (4) is exactly the distance at which AreBoundsColliding
			// stops reporting this pair. For example, fixed Y 50 and height 20 gives a new top of
			// 74.
			double newTop;

			// Attempt to push below other label
			if (AreBothLabelsBelowDataPoint(labelToMove, labelToStay))
				newTop = (fixedLabelBounds.Y + fixedLabelBounds.Height) + DefaultMargin * 2;

			// Otherwise push above other label
			else
				newTop = (fixedLabelBounds.Y - movedLabelBounds.Height) - DefaultMargin * 2;

			// Compute the actual Y movement required
			var deltaY = newTop - movedLabelBounds.Y;

			// Move the label to its new position
			var desiredNewTop = labelToMove.DesiredPosition.Y + deltaY;
			// DesiredPosition keeps the unrounded value so that repeated moves do not pile up
			// rounding. Only the Canvas top is rounded.
			labelToMove.DesiredPosition = new Point(labelToMove.DesiredPosition.X, desiredNewTop);
			Canvas.SetTop(labelToMove, Math.Round(desiredNewTop));
			// Collision tests read CachedBounds, so without this refresh the loop below would keep
			// seeing the old position.
			labelToMove.RefreshCachedBounds();
		}

		#endregion

		#region FixLabelCollisions

		/// <summary>
		/// Places labels in a position where they do not collide with each other.
		/// </summary>
		/// <param name="labels">Labels to fix.</param>
		public void FixLabelCollisions(IEnumerable<DataPointLabel> labels) {
			// labels is enumerated again inside the loop for every label, so it must be
			// re-enumerable and must not change during the pass. The while loop has no iteration
			// limit; it ends only when no collider is found.
			foreach (var label in labels) {
				var otherLabel = GetCollidingLabel(label, labels);
				// Loop until no more collisions
				while (otherLabel != null) {
					// Either label of the pair may be the one moved, not necessarily the current
					// label.
					MoveLabelToAvoidCollision(label, otherLabel);

					// Try again
					otherLabel = GetCollidingLabel(label, labels);
				}
			}
		}
		#endregion
	}
}
