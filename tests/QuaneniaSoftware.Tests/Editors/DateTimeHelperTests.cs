using System;
using System.Globalization;
using System.Linq;
using QuaneniaSoftware.UI.Xaml.Controls.Editors;
using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;
using Xunit;

namespace QuaneniaSoftware.Tests.Editors {

	/// <summary>
	/// The date and time format tokenizer, its part parsers and the stepping and calendar ranges of <see cref="DateTimeHelper"/>.
	/// </summary>
	public class DateTimeHelperTests {

		/// <summary>
		/// A custom format is split into one part per field and one literal per run of other characters, quoted text included.
		/// </summary>
		[Fact]
		public void CustomFormatIsTokenizedIntoParts() {
			var parts = DateTimeHelper.GenerateParts("dddd, MMM d 'at' HH:mm", CultureInfo.InvariantCulture);

			Assert.Equal(
				new[] { typeof(DateTimeDayOfWeekPart), typeof(LiteralPart), typeof(DateTimeMonthPart), typeof(LiteralPart), typeof(DateTimeDayPart),
					typeof(LiteralPart), typeof(DateTimeHourPart), typeof(LiteralPart), typeof(DateTimeMinutePart) },
				parts.Select(p => p.GetType()));
			Assert.Equal(new[] { ", ", " ", " at ", ":" }, parts.OfType<LiteralPart>().Select(p => p.Text));
		}

		/// <summary>
		/// A one-letter format is a standard alias that resolves to the culture's pattern; a letter with no alias is refused.
		/// </summary>
		[Theory]
		[InlineData("d", "MM/dd/yyyy")]
		[InlineData("g", "MM/dd/yyyy HH:mm")]
		[InlineData(" ", "MM/dd/yyyy HH:mm")]
		[InlineData("yyyy", "yyyy")]
		public void AliasIsResolved(string format, string expected) {
			Assert.Equal(expected, DateTimeHelper.GetResolvedFormat(format, CultureInfo.InvariantCulture));
		}

		[Fact]
		public void UnknownAliasIsRefused() {
			Assert.Throws<FormatException>(() => DateTimeHelper.GetResolvedFormat("x", CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Text written with the round-trip format parses back: every part takes its text, seven fraction digits included.
		/// </summary>
		[Fact]
		public void RoundTripTextParsesBack() {
			var text = new DateTimeOffset(2024, 3, 5, 14, 7, 9, TimeSpan.FromHours(2)).AddTicks(1234567).ToString("o", CultureInfo.InvariantCulture);
			var parts = DateTimeHelper.GenerateParts("o", CultureInfo.InvariantCulture);

			PartHelper.UpdateParts(parts, text);

			Assert.Equal("2024-03-05T14:07:09.1234567+02:00", string.Concat(parts.Select(p => p.StringValue)));
			Assert.All(parts, p => Assert.True(p.Length > 0));
			Assert.Equal("1234567", parts.OfType<DateTimeTicksPart>().Single().StringValue);
		}

		/// <summary>
		/// A fraction part takes at most as many digits as its format has letters; lowercase needs them all, uppercase none.
		/// </summary>
		[Theory]
		[InlineData("%f", "12345", 1)]
		[InlineData("fff", "12345", 3)]
		[InlineData("fff", "12", 0)]
		[InlineData("FFF", "12345", 3)]
		[InlineData("FFF", "x", 0)]
		public void FractionPartTakesItsDigits(string format, string text, int expectedLength) {
			var part = new DateTimeTicksPart() { Format = format };

			part.TryParseText(text, 0, CultureInfo.InvariantCulture, out int offset);

			Assert.Equal(expectedLength, offset);
		}

		/// <summary>
		/// Name parts match the culture's names without regard to case; number parts take their digits greedily.
		/// </summary>
		[Theory]
		[InlineData("MMMM", "march 5", 5)]
		[InlineData("MMM", "Mar 5", 3)]
		[InlineData("MM", "3/5", 0)]
		[InlineData("%M", "123", 2)]
		public void MonthPartParsesNamesAndNumbers(string format, string text, int expectedOffset) {
			var part = new DateTimeMonthPart() { Format = format };

			part.TryParseText(text, 0, CultureInfo.InvariantCulture, out int offset);

			Assert.Equal(expectedOffset, offset);
		}

		/// <summary>
		/// Text that names no month fails the month part, though the culture's name lists end with an empty name.
		/// </summary>
		[Theory]
		[InlineData("MMM")]
		[InlineData("MMMM")]
		[InlineData("MM")]
		public void MonthPartRefusesOtherText(string format) {
			Assert.False(new DateTimeMonthPart() { Format = format }.TryParseText("Xyz 5", 0, CultureInfo.InvariantCulture, out int offset));
		}

		/// <summary>
		/// Spinning the month part steps by one or three months and snaps to the limit.
		/// </summary>
		[Theory]
		[InlineData(IncrementalChangeRequestKind.Increase, 2024, 2, 29)]
		[InlineData(IncrementalChangeRequestKind.MultipleDecrease, 2023, 10, 31)]
		[InlineData(IncrementalChangeRequestKind.MultipleIncrease, 2024, 3, 15)]
		public void SpinningMonthPartStepsMonths(IncrementalChangeRequestKind kind, int year, int month, int day) {
			var request = new IncrementalChangeRequest<DateTime?> { Kind = kind, Value = new DateTime(2024, 1, 31), Maximum = new DateTime(2024, 3, 15) };

			Assert.True(new DateTimeMonthPart().ApplyIncrementalChange(request));
			Assert.Equal(new DateTime(year, month, day), request.Value);
		}

		/// <summary>
		/// A step past the end of the calendar snaps to the last date instead of throwing.
		/// </summary>
		[Fact]
		public void StepPastCalendarEndSnapsToMaximum() {
			Assert.Equal(DateTime.MaxValue, DateTimeHelper.IncrementYears(new DateTime(9999, 6, 1), 5, null, null));
		}

		/// <summary>
		/// The AM/PM part toggles by twelve hours whichever way it is spun.
		/// </summary>
		[Fact]
		public void SpinningDesignatorTogglesHalfDay() {
			var request = new IncrementalChangeRequest<DateTime?> { Kind = IncrementalChangeRequestKind.Decrease, Value = new DateTime(2024, 1, 1, 9, 30, 0) };

			Assert.True(new DateTimeAMPMDesignatorPart().ApplyIncrementalChange(request));
			Assert.Equal(new DateTime(2024, 1, 1, 21, 30, 0), request.Value);
		}

		/// <summary>
		/// The calendar view ranges cover the month, year, decade or century of a date, the first ones of the calendar included.
		/// </summary>
		[Theory]
		[InlineData(MonthCalendarViewMode.Month, 1987, 1987, 2, 1, 1987, 2, 28)]
		[InlineData(MonthCalendarViewMode.Decade, 1987, 1980, 1, 1, 1989, 12, 31)]
		[InlineData(MonthCalendarViewMode.Century, 1987, 1900, 1, 1, 1999, 12, 31)]
		[InlineData(MonthCalendarViewMode.Decade, 5, 1, 1, 1, 9, 12, 31)]
		[InlineData(MonthCalendarViewMode.Century, 50, 1, 1, 1, 99, 12, 31)]
		public void ViewModeRangeCoversThePeriod(MonthCalendarViewMode mode, int year, int minYear, int minMonth, int minDay, int maxYear, int maxMonth, int maxDay) {
			var date = new DateTime(year, 2, 14);

			Assert.Equal(new DateTime(minYear, minMonth, minDay), DateTimeHelper.GetMinimumForViewMode(mode, date));
			Assert.Equal(new DateTime(maxYear, maxMonth, maxDay), DateTimeHelper.GetMaximumForViewMode(mode, date));
		}

		/// <summary>
		/// The slot of a day in a week row depends on the first day of the week.
		/// </summary>
		[Theory]
		[InlineData(DayOfWeek.Sunday, 1)]
		[InlineData(DayOfWeek.Monday, 0)]
		[InlineData(DayOfWeek.Saturday, 2)]
		public void DayOfWeekSlotFollowsFirstDay(DayOfWeek firstDayOfWeek, int expected) {
			Assert.Equal(expected, DateTimeHelper.GetDayOfWeekSlotIndex(new DateTime(2024, 1, 1), firstDayOfWeek));
		}
	}
}
