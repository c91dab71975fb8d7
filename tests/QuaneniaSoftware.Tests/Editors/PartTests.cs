using System;
using System.Globalization;
using System.Linq;
using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;
using Windows.Foundation;
using Xunit;

namespace QuaneniaSoftware.Tests.Editors {

	/// <summary>
	/// The part framework of the part-based edit boxes: splitting text into parts, finding the caret's part, and spinning a part.
	/// </summary>
	public class PartTests {

		public enum Level { Low = 1, Middle = 2, High = 3 }

		/// <summary>
		/// A point edit box's text is split into its X part, the separator and its Y part, as PartEditBoxBase does on each text change.
		/// </summary>
		[Fact]
		public void PointTextIsSplitIntoParts() {
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			var parts = PointHelper.GenerateParts("G", CultureInfo.InvariantCulture);

			PartHelper.UpdateParts(parts, "3.5, -4");

			Assert.Equal(new[] { "3.5", ", ", "-4" }, parts.Select(p => p.StringValue));
			Assert.Equal(new[] { 0, 3, 5 }, parts.Select(p => p.StartOffset));
			Assert.Equal(new[] { true, false, true }, parts.Select(p => p.IsEditable));
		}

		/// <summary>
		/// The caret picks the active part: a caret at the end of a value part before a separator stays in it, and one past every part picks the last.
		/// </summary>
		[Theory]
		[InlineData(0, 0)]
		[InlineData(3, 0)]
		[InlineData(4, 1)]
		[InlineData(5, 2)]
		[InlineData(99, 2)]
		public void CaretOffsetFindsItsPart(int offset, int expectedIndex) {
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			var parts = PointHelper.GenerateParts("G", CultureInfo.InvariantCulture);
			PartHelper.UpdateParts(parts, "3.5, -4");

			Assert.Equal(expectedIndex, PartHelper.FindPartByOffset(parts, offset));
		}

		/// <summary>
		/// A part that does not match gets length zero, and the next part starts where it failed.
		/// </summary>
		[Fact]
		public void PartThatFailsTakesNoText() {
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			var parts = PointHelper.GenerateParts("G", CultureInfo.InvariantCulture);

			PartHelper.UpdateParts(parts, "7");

			Assert.Equal("7", parts[0].StringValue);
			Assert.Equal(0, parts[1].Length);
			Assert.Equal(1, parts[2].StartOffset);
			Assert.Equal(string.Empty, parts[2].StringValue);
		}

		/// <summary>
		/// Spinning the X part of a point steps X only, by the small or large change, and stops at the limit.
		/// </summary>
		[Theory]
		[InlineData(IncrementalChangeRequestKind.Increase, 11, true)]
		[InlineData(IncrementalChangeRequestKind.MultipleDecrease, 5, true)]
		[InlineData(IncrementalChangeRequestKind.MultipleIncrease, 12, true)]
		public void SpinningPointXPartStepsX(IncrementalChangeRequestKind kind, double expectedX, bool expectedChanged) {
			var request = new IncrementalChangeRequest<Point?> {
				Kind = kind, Value = new Point(10, 20), SmallChange = new Point(1, 1), LargeChange = new Point(5, 5),
				Minimum = new Point(0, 0), Maximum = new Point(12, 12),
			};

			Assert.Equal(expectedChanged, new PointXPart().ApplyIncrementalChange(request));
			Assert.Equal(new Point(expectedX, 20), request.Value);
		}

		/// <summary>
		/// A spin that the limit blocks reports no change.
		/// </summary>
		[Fact]
		public void SpinBlockedByLimitReportsNoChange() {
			var request = new IncrementalChangeRequest<int?> { Kind = IncrementalChangeRequestKind.Increase, Value = 5, Maximum = 5 };

			Assert.False(new Int32Part().ApplyIncrementalChange(request));
			Assert.Equal(5, request.Value);
		}

		/// <summary>
		/// An enumeration part jumps to the limit; when the value already is the limit, that is no change, though both are boxed.
		/// </summary>
		[Theory]
		[InlineData(Level.Middle, true)]
		[InlineData(Level.High, false)]
		public void SpinningEnumPartJumpsToMaximum(Level value, bool expectedChanged) {
			var request = new IncrementalChangeRequest<object> { Kind = IncrementalChangeRequestKind.Increase, Value = value, Minimum = Level.Low, Maximum = Level.High };

			Assert.Equal(expectedChanged, new EnumPart().ApplyIncrementalChange(request));
			Assert.Equal(Level.High, request.Value);
		}

		/// <summary>
		/// Spinning a GUID part replaces the value with a new identifier.
		/// </summary>
		[Fact]
		public void SpinningGuidPartMakesNewGuid() {
			var original = Guid.NewGuid();
			var request = new IncrementalChangeRequest<Guid?> { Kind = IncrementalChangeRequestKind.Decrease, Value = original };

			Assert.True(new GuidPart().ApplyIncrementalChange(request));
			Assert.NotEqual(original, request.Value);
		}

		/// <summary>
		/// A formatted part that is given no format, or one it does not support, uses the format its coercion picks.
		/// </summary>
		[Theory]
		[InlineData(null, "%d")]
		[InlineData("ddd", "%d")]
		[InlineData("dd", "dd")]
		public void FormatIsCoerced(string format, string expected) {
			var part = new DateTimeDayPart();
			if (format != null)
				part.Format = format;

			Assert.Equal(expected, part.Format);
		}
	}
}
