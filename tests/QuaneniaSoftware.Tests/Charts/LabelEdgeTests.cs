using System.Runtime.CompilerServices;
using QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;
using QuaneniaSoftware.UI.Xaml.Extensions;
using Xunit;

namespace QuaneniaSoftware.Tests.Charts {

	/// <summary>
	/// Which edge of a turned data point label faces its point, which fixes where the label turns.
	/// </summary>
	public class LabelEdgeTests {

		/// <summary>
		/// Returns label information without running its constructor, whose default colour is a WinRT object that
		/// cannot be made on this machine.
		/// </summary>
		private static LabelInfo CreateLabelInfo(double angle, bool isHorizontal, bool isAboveBaseline) {
			var labelInfo = (LabelInfo)RuntimeHelpers.GetUninitializedObject(typeof(LabelInfo));
			labelInfo.Angle = angle;
			labelInfo.IsHorizontal = isHorizontal;
			labelInfo.IsAboveBaseline = isAboveBaseline;
			return labelInfo;
		}

		/// <summary>
		/// Labels of a horizontal series split at 180 degrees, others at 90 and 270, and the choice flips below the point.
		/// </summary>
		[Theory]
		[InlineData(true, 45, true, true)]
		[InlineData(true, 45, false, false)]
		[InlineData(true, -45, false, true)]
		[InlineData(true, 180, true, false)]
		[InlineData(false, 45, true, true)]
		[InlineData(false, 135, true, false)]
		[InlineData(false, 135, false, true)]
		[InlineData(false, 90, true, false)]
		public void RightEdgeClosestToPoint(bool isHorizontal, double angle, bool isAbove, bool expected) {
			var labelInfo = CreateLabelInfo(angle, isHorizontal, false);

			Assert.Equal(expected, labelInfo.IsRightEdgeOfLabelClosestToDataPoint(isAbove));
		}

		/// <summary>
		/// Below the baseline a label turned past 90 degrees faces its point with the right edge; above it, with the left.
		/// </summary>
		[Theory]
		[InlineData(135, false, true, false)]
		[InlineData(135, true, false, true)]
		[InlineData(45, false, false, false)]
		public void EdgeAgainstBaseline(double angle, bool isAboveBaseline, bool rightBelow, bool leftAbove) {
			var labelInfo = CreateLabelInfo(angle, false, isAboveBaseline);

			Assert.Equal(rightBelow, labelInfo.IsRightEdgeOfLabelClosestToDataPointBelowBaseline());
			Assert.Equal(leftAbove, labelInfo.IsLeftEdgeOfLabelClosestToDataPointAboveBaseline());
		}
	}
}
