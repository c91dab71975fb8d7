using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Xunit;

namespace QuaneniaSoftware.Tests.Editors {
	// Inside the namespace, so the helpers win over the platform's PointHelper, SizeHelper, RectHelper, ColorHelper and GuidHelper.
	using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;

	/// <summary>
	/// The text conversions, stepping and ranges of the value helpers behind the edit boxes.
	/// </summary>
	public class ValueHelperTests {

		[Flags]
		public enum Sides {
			None = 0,
			[Display(Name = "Left side")]
			Left = 1,
			Top = 2,
			Right = 4,
		}

		public ValueHelperTests() {
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		}

		#region Numbers

		/// <summary>
		/// Integer text parses strictly first, then with group separators; fractions and empty text behave as the edit box needs.
		/// </summary>
		[Theory]
		[InlineData(" 42 ", true, 42)]
		[InlineData("1,234", true, 1234)]
		[InlineData("2.5", false, null)]
		[InlineData("", true, null)]
		public void Int32TextIsParsed(string text, bool expectedResult, int? expectedValue) {
			Assert.Equal(expectedResult, Int32Helper.TryConvertFromString(text, "D", out int? value));
			Assert.Equal(expectedValue, value);
		}

		/// <summary>
		/// An integer step is clamped to the range, and a step past the type's end stops at it instead of wrapping.
		/// </summary>
		[Theory]
		[InlineData(5, 3, null, 10, 8)]
		[InlineData(9, 3, null, 10, 10)]
		[InlineData(int.MaxValue - 1, 5, null, null, int.MaxValue)]
		[InlineData(int.MinValue + 1, -5, null, null, int.MinValue)]
		public void Int32StepIsClamped(int value, int delta, int? minimum, int? maximum, int expected) {
			Assert.Equal(expected, Int32Helper.Increment(value, delta, minimum, maximum));
		}

		/// <summary>
		/// Double steps are rounded so repeated decimal steps do not gather noise.
		/// </summary>
		[Fact]
		public void DoubleStepIsRounded() {
			Assert.Equal(0.3, DoubleHelper.Increment(0.1, 0.2, null, null));
			Assert.Equal(1.5, DoubleHelper.Increment(1.0, 2.0, 0, 1.5));
		}

		/// <summary>
		/// The separator between parts becomes a semicolon where the decimal separator is a comma.
		/// </summary>
		[Theory]
		[InlineData("en-US", ", ")]
		[InlineData("de-DE", "; ")]
		public void PartSeparatorAvoidsDecimalSeparator(string culture, string expected) {
			CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo(culture);

			Assert.Equal(expected, DoubleHelper.PartSeparator);
		}

		#endregion

		#region Composite values

		/// <summary>
		/// A point is written as "x, y" with general values rounded to four places, and the text parses back.
		/// </summary>
		[Fact]
		public void PointTextRoundTrips() {
			var text = PointHelper.ConvertToString(new Point(1.23456, -7), "G");

			Assert.Equal("1.2346, -7", text);
			Assert.True(PointHelper.TryConvertFromString(text, "G", out Point? value));
			Assert.Equal(new Point(1.2346, -7), value);
		}

		/// <summary>
		/// A point accepts a single value for both coordinates, and a coordinate that does not parse becomes zero.
		/// </summary>
		[Theory]
		[InlineData("3", 3, 3)]
		[InlineData("abc, 4", 0, 4)]
		public void PointShortFormsAreParsed(string text, double x, double y) {
			Assert.True(PointHelper.TryConvertFromString(text, "G", out Point? value));
			Assert.Equal(new Point(x, y), value);
		}

		/// <summary>
		/// A size parses from "w, h" or a single value; a negative side is refused instead of throwing.
		/// </summary>
		[Theory]
		[InlineData("4, 6", true, 4.0, 6.0)]
		[InlineData("5", true, 5.0, 5.0)]
		[InlineData("-4, 6", false, null, null)]
		[InlineData("-5", false, null, null)]
		public void SizeTextIsParsed(string text, bool expectedResult, double? width, double? height) {
			Assert.Equal(expectedResult, SizeHelper.TryConvertFromString(text, "G", out Size? value));
			Assert.Equal(width == null ? (Size?)null : new Size(width.Value, height.Value), value);
		}

		/// <summary>
		/// A rectangle parses from "x, y, w, h" or "w, h"; a negative width or height is refused instead of throwing.
		/// </summary>
		[Theory]
		[InlineData("1, 2, 3, 4", true, 1.0, 2.0, 3.0, 4.0)]
		[InlineData("3, 4", true, 0.0, 0.0, 3.0, 4.0)]
		[InlineData("1, 2, -3, 4", false, null, null, null, null)]
		[InlineData("3, -4", false, null, null, null, null)]
		public void RectTextIsParsed(string text, bool expectedResult, double? x, double? y, double? width, double? height) {
			Assert.Equal(expectedResult, RectHelper.TryConvertFromString(text, "G", out Rect? value));
			Assert.Equal(x == null ? (Rect?)null : new Rect(x.Value, y.Value, width.Value, height.Value), value);
		}

		/// <summary>
		/// A thickness parses from four sides, from left/right and top/bottom, or from one uniform value, and is written as four sides.
		/// </summary>
		[Theory]
		[InlineData("1, 2, 3, 4", 1, 2, 3, 4)]
		[InlineData("4, 8", 4, 8, 4, 8)]
		[InlineData("6", 6, 6, 6, 6)]
		public void ThicknessTextIsParsed(string text, double left, double top, double right, double bottom) {
			Assert.True(ThicknessHelper.TryConvertFromString(text, "G", out Thickness? value));
			Assert.Equal(new Thickness(left, top, right, bottom), value);
			Assert.Equal(string.Format(CultureInfo.InvariantCulture, "{0}, {1}, {2}, {3}", left, top, right, bottom), ThicknessHelper.ConvertToString(value, "G"));
		}

		/// <summary>
		/// A colour is written as a web colour and parses back; without alpha a parsed alpha is made opaque, and bad text is refused.
		/// </summary>
		[Fact]
		public void ColorTextRoundTrips() {
			var color = Color.FromArgb(0x80, 0x12, 0x34, 0x56);

			Assert.True(ColorHelper.TryConvertFromString(ColorHelper.ConvertToString(color, true), true, out Color? withAlpha));
			Assert.Equal(color, withAlpha);
			Assert.True(ColorHelper.TryConvertFromString(ColorHelper.ConvertToString(color, true), false, out Color? opaque));
			Assert.Equal(Color.FromArgb(0xFF, 0x12, 0x34, 0x56), opaque);
			Assert.False(ColorHelper.TryConvertFromString("not a colour", true, out Color? bad));
			Assert.Null(bad);
		}

		/// <summary>
		/// Spinning a colour channel steps by 1 or 16 and stops at 255.
		/// </summary>
		[Theory]
		[InlineData(IncrementalChangeRequestKind.MultipleIncrease, 250, 255, true)]
		[InlineData(IncrementalChangeRequestKind.Increase, 255, 255, false)]
		[InlineData(IncrementalChangeRequestKind.MultipleDecrease, 20, 4, true)]
		public void SpinningColorChannelIsClamped(IncrementalChangeRequestKind kind, byte red, byte expectedRed, bool expectedChanged) {
			var request = new IncrementalChangeRequest<Color?> { Kind = kind, Value = Color.FromArgb(255, red, 0, 0) };

			Assert.Equal(expectedChanged, new ColorRedPart().ApplyIncrementalChange(request));
			Assert.Equal(expectedRed, request.Value.Value.R);
		}

		/// <summary>
		/// Spinning a top corner with no limits steps that corner only, and not below zero.
		/// </summary>
		[Fact]
		public void SpinningTopCornersWithoutLimits() {
			var radius = new CornerRadius(2, 2, 2, 2);

			Assert.Equal(new CornerRadius(3, 2, 2, 2), CornerRadiusHelper.IncrementTopLeft(radius, 1, null, null));
			Assert.Equal(new CornerRadius(2, 0, 2, 2), CornerRadiusHelper.IncrementTopRight(radius, -5, null, null));
		}

		#endregion

		#region Enumerations and identifiers

		/// <summary>
		/// Enumeration text uses display names where asked, for single values and for each flag of a combination.
		/// </summary>
		[Theory]
		[InlineData(Sides.Left, true, "Left side")]
		[InlineData(Sides.Left | Sides.Top, true, "Left side, Top")]
		[InlineData(Sides.Left, false, "Left")]
		public void EnumIsWrittenWithDisplayNames(Sides value, bool useDisplayAttributes, string expected) {
			Assert.Equal(expected, EnumHelper.ConvertToString(value, useDisplayAttributes));
		}

		/// <summary>
		/// Enumeration text parses by display name or name without regard to case, flags combined; numbers are refused.
		/// </summary>
		[Theory]
		[InlineData("left side, top", true, true, Sides.Left | Sides.Top)]
		[InlineData("left side, bottom", true, false, null)]
		[InlineData("right", false, true, Sides.Right)]
		[InlineData("4", false, false, null)]
		public void EnumTextIsParsed(string text, bool useDisplayAttributes, bool expectedResult, Sides? expected) {
			Assert.Equal(expectedResult, EnumHelper.TryConvertFromString(typeof(Sides), text, useDisplayAttributes, out object value));
			Assert.Equal(expected, (Sides?)value);
		}

		/// <summary>
		/// A flags value is valid when each of its bits belongs to a defined flag; the default value is the zero member.
		/// </summary>
		[Fact]
		public void EnumValidityAndDefault() {
			Assert.True(EnumHelper.IsValidValue(typeof(Sides), Sides.Left | Sides.Right));
			Assert.False(EnumHelper.IsValidValue(typeof(Sides), (Sides)8));
			Assert.Equal(Sides.None, EnumHelper.GetDefaultValue(typeof(Sides)));
		}

		/// <summary>
		/// GUID text is written with hyphens and parses back in any standard layout; other text is refused.
		/// </summary>
		[Fact]
		public void GuidTextRoundTrips() {
			var guid = new Guid("0f8fad5b-d9cb-469f-a165-70867728950e");

			Assert.Equal("0f8fad5b-d9cb-469f-a165-70867728950e", GuidHelper.ConvertToString(guid));
			Assert.True(GuidHelper.TryConvertFromString("{0F8FAD5B-D9CB-469F-A165-70867728950E}", out Guid? value));
			Assert.Equal(guid, value);
			Assert.False(GuidHelper.TryConvertFromString("0f8fad5b", out _));
		}

		#endregion
	}
}
