using QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Extensions {
	/// <summary>
	/// Provides extensions to the LabelInfo class.
	/// </summary>
	internal static class LabelInfoExtensions {

		/// <summary>
		/// Gets whether or not the right edge of the label is closest to the data point.
		/// </summary>
		/// <param name="labelInfo">The source labelInfo.</param>
		/// <param name="isLabelAboveDataPoint">Indicates whether the label is on top of the specified data point.</param>
		/// <returns><c>true</c> if the right edge of the label is closet to the data point; otherwise <c>false</c>.</returns>
		public static bool IsRightEdgeOfLabelClosestToDataPoint(this LabelInfo labelInfo, bool isLabelAboveDataPoint) {
			// Angles are normalized first so that, for example, -90 and 270 give the same answer.
			var textRotationInDegrees = DoubleExtensions.ConvertAngleInDegreesToRangeBetween0And360(labelInfo.Angle);

			// Horizontal labels split at 180 degrees; other labels split at 90 and 270. At exactly
			// 180 (horizontal), or at exactly 90 or 270 (other), both branches are false.
			if (labelInfo.IsHorizontal)
				return (isLabelAboveDataPoint && textRotationInDegrees < 180) ||
					   (!isLabelAboveDataPoint && textRotationInDegrees > 180);

			return (isLabelAboveDataPoint && (textRotationInDegrees < 90 || textRotationInDegrees > 270)) ||
				   (!isLabelAboveDataPoint && (textRotationInDegrees > 90 && textRotationInDegrees < 270));
		}

		/// <summary>
		/// Gets whether the right edge is closest to the data point, calculated when the label is below the series baseline.
		/// </summary>
		public static bool IsRightEdgeOfLabelClosestToDataPointBelowBaseline(this LabelInfo labelInfo) {
			var textRotationInDegrees = DoubleExtensions.ConvertAngleInDegreesToRangeBetween0And360(labelInfo.Angle);
			// Bounds are exclusive, so angles of exactly 90 or 270 return false.
			return (!labelInfo.IsAboveBaseline && (textRotationInDegrees > 90 && textRotationInDegrees < 270));
		}

		/// <summary>
		/// Gets whether the left edge is closest to the data point, calculated when the label is above the series baseline.
		/// </summary>
		public static bool IsLeftEdgeOfLabelClosestToDataPointAboveBaseline(this LabelInfo labelInfo) {
			var textRotationInDegrees = DoubleExtensions.ConvertAngleInDegreesToRangeBetween0And360(labelInfo.Angle);
			return (labelInfo.IsAboveBaseline && (textRotationInDegrees > 90 && textRotationInDegrees < 270));
		}

	}
}
