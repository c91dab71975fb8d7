/*
 * Decides whether a data point label moves up by comparing it with the labels that share its exact
 * X origin. If all those labels have the same Y origin, labels move up by alternating list
 * position. Otherwise, labels at or below the group's average Y origin move up.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {
	using System.Linq;
	using System.Collections.Generic;
    using QuaneniaSoftware.UI.Xaml.Controls.Charts;

	/// <summary>
	/// Positions labels sharing an X position relative to their average Y position.
	/// </summary>
	internal class AverageLabelPositioner : LabelPositionerBase {

		#region Private Methods

		/// <summary>
		/// Reads the first element, so an empty sequence throws rather than returning true.
		/// </summary>
		private static bool DoAllLabelsHaveSameYValue(IEnumerable<DataPointLabel> labels) {
			var firstYValue = labels.ElementAt(0).labelInfo.LabelOriginY;
			return labels.All(label => label.labelInfo.LabelOriginY == firstYValue);
		}

		private static List<DataPointLabel> GetLabelsAtSameXPosition(DataPointLabel label, IEnumerable<DataPointLabel> allLabels) {
			return allLabels.Where(l => l.labelInfo.LabelOriginX == label.labelInfo.LabelOriginX).ToList();
		}

		private static double GetDataPointYPositionAverage(DataPointLabel label, IEnumerable<DataPointLabel> allLabels) {
			var labelsAtSameXPosition = GetLabelsAtSameXPosition(label, allLabels);
			double sum = 0;
			double count = 0;

			foreach (DataPointLabel l in labelsAtSameXPosition) {
				sum += l.labelInfo.LabelOriginY;
				count += 1;
			}

			return sum / count;
		}

		/// <summary>
		/// IndexOf gives -1 when the label is not in the list, and -1 % 2 is -1, so such a label
		/// counts as odd.
		/// </summary>
		private static bool IsLabelIndexEven(DataPointLabel label, List<DataPointLabel> labels) {
			int labelIndex = labels.IndexOf(label);
			return labelIndex % 2 == 0;
		}

		#endregion

		#region Overridden Methods

		protected override bool ShouldLabelBeMovedUp(DataPointLabel label, IEnumerable<DataPointLabel> allLabels) {
			List<DataPointLabel> labelsAtSameXPosition = GetLabelsAtSameXPosition(label, allLabels);
			bool allLabelsHaveSameYValue = DoAllLabelsHaveSameYValue(labelsAtSameXPosition);
			bool isLabelIndexEven = IsLabelIndexEven(label, labelsAtSameXPosition);
			double averageYValue = GetDataPointYPositionAverage(label, allLabels);

			// Example: Y origins 10, 20 and 30 average to 20, so the labels at 10 and 20 move up.
			// Origins 5, 5 and 5 move up the labels at indexes 0 and 2.
			return (allLabelsHaveSameYValue && isLabelIndexEven) || (!allLabelsHaveSameYValue && (label.labelInfo.LabelOriginY <= averageYValue));
		}

		#endregion
	}
}
