using System;
using QuaneniaSoftware.UI.Xaml.Controls.Charts;
using QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Extensions {
	/// <summary>
	/// Provides extensions to the DateTime structure.
	/// </summary>
	internal static class DateTimeExtensions {

		/// <summary>
		/// Adds a calendar interval to a date.
		/// </summary>
		/// <param name="date">The date.</param>
		/// <param name="interval">The interval to add.</param>
		/// <returns>The date moved by the interval. Months and years move by calendar months, so
		/// 31 January plus 1 month gives the last day of February; a fraction of a month or year is
		/// taken as that fraction of the days of the month or year reached.</returns>
		public static DateTime AddTimeInterval(this DateTime date, DateTimeInterval interval) {
			switch (interval.Unit) {
				case TimeUnit.Millisecond:
					return date.AddMilliseconds(interval.Interval);
				case TimeUnit.Second:
					return date.AddSeconds(interval.Interval);
				case TimeUnit.Minute:
					return date.AddMinutes(interval.Interval);
				case TimeUnit.Hour:
					return date.AddHours(interval.Interval);
				case TimeUnit.Day:
					return date.AddDays(interval.Interval);
				case TimeUnit.Week:
					return date.AddDays(interval.Interval * 7);
				case TimeUnit.Month: {
					var months = Math.Truncate(interval.Interval);
					var result = date.AddMonths((int)months);
					return result.AddDays((interval.Interval - months) * DateTime.DaysInMonth(result.Year, result.Month));
				}
				case TimeUnit.Year: {
					var years = Math.Truncate(interval.Interval);
					var result = date.AddYears((int)years);
					return result.AddDays((interval.Interval - years) * (DateTime.IsLeapYear(result.Year) ? 366 : 365));
				}
				default:
					return date;
			}
		}

	}
}
