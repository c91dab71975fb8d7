using System;
using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.UI.Xaml.Extensions;
using Windows.Foundation;
using Xunit;

namespace QuaneniaSoftware.Tests.Shared {

	public class ExtensionTests {

		/// <summary>
		/// The date parts read a digit only where the text has one; past either end there is none.
		/// </summary>
		[Theory]
		[InlineData("12", 1, true)]
		[InlineData("1a", 1, false)]
		[InlineData("12", 2, false)]
		[InlineData("12", -1, false)]
		public void IsNumberAtChecksBounds(string text, int offset, bool expected) {
			Assert.Equal(expected, text.IsNumberAt(offset));
		}

		/// <summary>
		/// A name matches only where it wholly fits at the offset.
		/// </summary>
		[Theory]
		[InlineData("12 MAR 2024", "Mar", 3, true)]
		[InlineData("12 MAR 2024", "Mar", 4, false)]
		[InlineData("12 MA", "Mar", 3, false)]
		public void IsSubstringAtMatchesWholeValue(string text, string value, int offset, bool expected) {
			Assert.Equal(expected, text.IsSubstringAt(value, offset, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Hue angles come back into 0 to 360.
		/// </summary>
		[Theory]
		[InlineData(-90, 270)]
		[InlineData(720, 0)]
		[InlineData(45, 45)]
		public void NormalizedDegreeAngleIsWithinOneTurn(double angle, double expected) {
			Assert.Equal(expected, angle.GetNormalizedDegreeAngle());
		}

		/// <summary>
		/// Rectangles that touch intersect; an empty rectangle intersects nothing.
		/// </summary>
		[Fact]
		public void RectIntersectsWith() {
			Assert.True(new Rect(0, 0, 10, 10).IntersectsWith(new Rect(10, 0, 5, 5)));
			Assert.False(new Rect(0, 0, 10, 10).IntersectsWith(new Rect(11, 0, 5, 5)));
			Assert.False(new Rect(0, 0, 10, 10).IntersectsWith(Rect.Empty));
		}

	}

}
