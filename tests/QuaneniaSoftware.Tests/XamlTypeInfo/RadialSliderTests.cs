using QuaneniaSoftware.UI.Xaml.Controls;
using Windows.Foundation;
using Xunit;

namespace QuaneniaSoftware.Tests.XamlTypeInfo {

	/// <summary>
	/// The radial slider maps the pointer's angle to a value between its range's minimum and maximum over its arc.
	/// </summary>
	public class RadialSliderTests {

		/// <summary>
		/// An angle on the arc picks the value at its share of the arc; an angle in the gap outside the arc picks the nearer end.
		/// </summary>
		[Theory]
		[InlineData(90, 0, 360, 25)]
		[InlineData(0, 0, 360, 0)]
		[InlineData(180, 45, 315, 50)]
		[InlineData(330, 45, 315, 100)]
		[InlineData(30, 45, 315, 0)]
		public void ValueFromAngle(double angle, double startAngle, double endAngle, double expected) {
			Assert.Equal(expected, RadialSlider.GetValueFromAngle(angle, 0, 100, startAngle, endAngle), 6);
		}

		/// <summary>
		/// A value lies back at the angle that picks it, and the pointer's angle is measured clockwise from the top.
		/// </summary>
		[Fact]
		public void AngleFromValueAndPoint() {
			Assert.Equal(180, RadialSlider.GetAngleFromValue(50, 0, 100, 45, 315), 6);
			Assert.Equal(90, RadialSlider.GetAngleFromPoint(new Point(20, 10), new Point(10, 10)), 6);
			Assert.Equal(270, RadialSlider.GetAngleFromPoint(new Point(0, 10), new Point(10, 10)), 6);
		}

	}

}
