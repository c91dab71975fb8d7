/*
 * Rearranges pie-slice labels vertically so they overlap neither each other nor the legend,
 * treating the left-side and right-side labels as two independent columns that each use the whole
 * plot height. For each column, if the summed label heights exceed that height, the labels are
 * stacked around the vertical centre in their current top order. Otherwise they are clamped to the
 * top edge, pushed below the legend and below one another, and then pushed back up from the bottom
 * edge. Sizes are measured again each time they are needed, and every change is a write to a
 * label's Top.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	using QuaneniaSoftware.UI.Xaml.Extensions;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Windows.Foundation;
	using Windows.UI.Xaml;

	internal class PieLabelCollisionHandler : IPieLabelCollisionHandler {

		/// <summary>
		/// Adds only the raw heights, without the 1-unit gaps used later; three 20-high labels
		/// against a height of 60 give 60, which is not taller, so the empty-space path runs.
		/// </summary>
		private static bool AreLabelsTallerThan(IEnumerable<PieSliceLabel> labels, double height) {
			double labelHeight = 0;
			foreach (PieSliceLabel label in labels) {
				var labelSize = GetMeasuredSize(label);
				labelHeight += labelSize.Height;
			}
			return labelHeight > height;
		}

		/// <summary>
		/// Distributes the labels so they are spaced out evenly in the <paramref name="availableHeight"/>.
		/// </summary>
		/// <param name="labels">The labels.</param>
		/// <param name="availableHeight">The available height.</param>
		private static void DistributeLabelsEvenly(IEnumerable<PieSliceLabel> labels, double availableHeight) {
			// OrderBy sorts lazily, so both passes below sort again; the loop takes its order
			// before it writes any Top.
			var sortedLabels = labels.OrderBy(label => label.Top);
			var labelHeight = GetTotalLabelHeight(sortedLabels);
			// Centres the stack. For a height of 100 and labels totalling 60, the first top is 20.
			// The 1-unit gaps are not in labelHeight, so the stack ends slightly below centre.
			// When the labels are taller than the space, the first top is negative.
			double newTop = availableHeight / 2 - labelHeight / 2;
			foreach (var label in sortedLabels) {
				label.Top = newTop;
				var labelSize = GetMeasuredSize(label);
				newTop += labelSize.Height + 1;
			}
		}

		private void DistributeLabelsIntoEmptySpace(IEnumerable<PieSliceLabel> labels, double availableHeight, Rect legendBounds) {
			PushCollidingLabelsDown(labels, legendBounds);
			// Labels can be out of bounds between PushCollidingLabelsDown and PushOutOfBoundsLabelsUp calls
			PushOutOfBoundsLabelsUp(labels, availableHeight, legendBounds);
		}

		private void DistributeLabelsToFit(IEnumerable<PieSliceLabel> labels, double availableHeight, Rect legendBounds) {
			if (AreLabelsTallerThan(labels, availableHeight)) {
				DistributeLabelsEvenly(labels, availableHeight);
			}
			else {
				DistributeLabelsIntoEmptySpace(labels, availableHeight, legendBounds);
			}
		}

		/// <summary>
		/// Yields lazily and compares labels by reference. The caller moves labels while
		/// enumerating, so each test sees the Top values already changed.
		/// </summary>
		private IEnumerable<PieSliceLabel> GetCollidingLabels(PieSliceLabel target, IEnumerable<PieSliceLabel> allLabels) {
			var labelBounds = PieLabelCollisionHandler.GetLabelBounds(target);
			foreach (var label in allLabels) {
				if (label != target) {
					var otherLabelBounds = PieLabelCollisionHandler.GetLabelBounds(label);
					if (labelBounds.IsCollidingWith(otherLabelBounds)) {
						yield return label;
					}
				}
			}
		}

		private static Rect GetLabelBounds(PieSliceLabel label) {
			var labelSize = GetMeasuredSize(label);
			var bounds = new Rect(label.Left, label.Top, labelSize.Width, labelSize.Height);
			return bounds;
		}

		/// <summary>
		/// Measures with unbounded space and returns DesiredSize; every size in this class comes
		/// from a fresh call.
		/// </summary>
		private static Size GetMeasuredSize(UIElement element) {
			element.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));

			return element.DesiredSize;
		}

		private static double GetTotalLabelHeight(IEnumerable<PieSliceLabel> labels) {
			var height = labels
				.Select(label => GetMeasuredSize(label))
				.Select(labelSize => labelSize.Height)
				.Sum();

			return height;
		}

		private void PushCollidingLabelsDown(IEnumerable<PieSliceLabel> labels, Rect legendBounds) {
			// ToList fixes the order before any Top changes.
			var sortedLabels = labels
				.OrderBy(label => label.Top)
				.ToList();

			PushLabelsDownIfTheyAreAboveBounds(sortedLabels);

			if (legendBounds.HasSize()) {
				// A legend with no size is skipped.
				PushLabelsDownIfTheyCollideWithLegend(sortedLabels, legendBounds);
			}

			foreach (var label in sortedLabels) {
				var labelSize = GetMeasuredSize(label);
				// The next free top sits 1 unit below this label.
				double newLabelTop = label.Top + labelSize.Height + 1;

				// Each overlapping label is placed under the previous one with a 1-unit gap. For A
				// at top 0 with height 20 and B at top 10 with height 20, B moves to 21.
				var collidingLabels = GetCollidingLabels(label, sortedLabels);
				foreach (var collidingLabel in collidingLabels) {
					var collidingLabelSize = GetMeasuredSize(collidingLabel);
					collidingLabel.Top = newLabelTop;
					newLabelTop = collidingLabel.Top + collidingLabelSize.Height + 1;
				}
			}
		}

		private static void PushLabelsDownIfTheyAreAboveBounds(IEnumerable<PieSliceLabel> labels) {
			foreach (var label in labels) {
				if (label.Top < 0) {
					label.Top = 0;
				}
			}
		}

		private static void PushLabelsDownIfTheyCollideWithLegend(IEnumerable<PieSliceLabel> labels, Rect legendBounds) {
			foreach (var label in labels) {
				var labelBounds = PieLabelCollisionHandler.GetLabelBounds(label);
				if (labelBounds.IsCollidingWith(legendBounds)) {
					// Moves the label to the legend's bottom edge without checking it against
					// other labels again.
					label.Top = legendBounds.Top + legendBounds.Height;
				}
			}
		}

		/// <summary>
		/// Walks from the lowest label upward. If the lowest label already ends within
		/// availableHeight, nothing moves. Otherwise it is placed flush with the bottom, and each
		/// higher label that overlaps the one below is stacked directly on it with no gap. For a
		/// height of 100, a lowest label at 90 with height 20 moves to 80, and a label above it at
		/// 70 with height 20 moves to 60.
		/// </summary>
		private static void PushOutOfBoundsLabelsUp(IEnumerable<PieSliceLabel> labels, double availableHeight, Rect legendBounds) {
			if (!labels.Any()) {
				return;
			}

			var sortedLabels = labels
				.OrderByDescending(label => label.Top)
				.ToList();
			var firstLabel = sortedLabels[0];
			var labelSize = GetMeasuredSize(firstLabel);
			if (firstLabel.Top + labelSize.Height <= availableHeight) {
				// There is nothing to do here, the lowest label doesn't go below the height.
				return;
			}

			firstLabel.Top = availableHeight - labelSize.Height;
			// Holds the label just below the current one, not a Rect.
			var lastLabelBounds = firstLabel;
			foreach (var label in sortedLabels) {
				var labelSize2 = GetMeasuredSize(label);
				// The first label was already placed above, so it is only checked against the
				// legend.
				if (label != firstLabel && label.Top + labelSize2.Height > lastLabelBounds.Top) {
					label.Top = lastLabelBounds.Top - labelSize2.Height;
				}

				var labelBounds = PieLabelCollisionHandler.GetLabelBounds(label);
				if (legendBounds.HasSize() && labelBounds.IsCollidingWith(legendBounds)) {
					// A label that collides with the legend ends just above the legend, which can
					// undo the stacking.
					label.Top = legendBounds.Top - labelSize2.Height;
				}

				lastLabelBounds = label;
			}
		}

		/// <summary>
		/// Labels whose Side is neither Left nor Right are not moved. Both columns use the same
		/// legend bounds.
		/// </summary>
		public void MoveLabelsSoTheyDoNotCollide(IEnumerable<PieSliceLabel> labels, Size plotSize, Rect legendBounds) {
			var leftSideLabels = labels
				.Where(label => label.Side == PieSliceLabelSide.Left);
			DistributeLabelsToFit(leftSideLabels, plotSize.Height, legendBounds);

			var rightSideLabels = labels
				.Where(label => label.Side == PieSliceLabelSide.Right);
			DistributeLabelsToFit(rightSideLabels, plotSize.Height, legendBounds);
		}

	}

}
