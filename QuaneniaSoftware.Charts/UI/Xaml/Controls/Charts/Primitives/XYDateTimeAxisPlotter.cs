using System;
using Windows.Foundation;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	/// <summary>
	/// Plots an axis of <see cref="DateTime"/> values, worked with as days. Ticks step by a
	/// calendar interval (seconds up to years) chosen for about one major tick every 50 pixels.
	/// </summary>
	internal class XYDateTimeAxisPlotter : XYValueAxisPlotterBase {

		/// <summary>
		/// The intervals a major tick step is chosen from, shortest first.
		/// </summary>
		private static readonly DateTimeInterval[] NiceIntervals = new DateTimeInterval[] {
			new DateTimeInterval(1, TimeUnit.Second), new DateTimeInterval(5, TimeUnit.Second), new DateTimeInterval(15, TimeUnit.Second), new DateTimeInterval(30, TimeUnit.Second),
			new DateTimeInterval(1, TimeUnit.Minute), new DateTimeInterval(5, TimeUnit.Minute), new DateTimeInterval(15, TimeUnit.Minute), new DateTimeInterval(30, TimeUnit.Minute),
			new DateTimeInterval(1, TimeUnit.Hour), new DateTimeInterval(3, TimeUnit.Hour), new DateTimeInterval(6, TimeUnit.Hour), new DateTimeInterval(12, TimeUnit.Hour),
			new DateTimeInterval(1, TimeUnit.Day), new DateTimeInterval(2, TimeUnit.Day), new DateTimeInterval(1, TimeUnit.Week),
			new DateTimeInterval(1, TimeUnit.Month), new DateTimeInterval(3, TimeUnit.Month), new DateTimeInterval(6, TimeUnit.Month),
			new DateTimeInterval(1, TimeUnit.Year), new DateTimeInterval(2, TimeUnit.Year), new DateTimeInterval(5, TimeUnit.Year),
			new DateTimeInterval(10, TimeUnit.Year), new DateTimeInterval(25, TimeUnit.Year), new DateTimeInterval(50, TimeUnit.Year), new DateTimeInterval(100, TimeUnit.Year),
		};

		private DateTimeInterval majorInterval = new DateTimeInterval(1, TimeUnit.Day);

		/// <summary>
		/// Initializes a new instance of the <see cref="XYDateTimeAxisPlotter"/> class.
		/// </summary>
		/// <param name="isXAxis">Whether this is an X axis.</param>
		/// <param name="dataPointCount">The number of data points, or <c>null</c>.</param>
		public XYDateTimeAxisPlotter(bool isXAxis, long? dataPointCount)
			: base(typeof(DateTime), isXAxis, dataPointCount) {
			this.baseline = DateTime.MinValue;
		}

		/// <summary>
		/// Returns the length of an interval in days; months and years at their average length.
		/// </summary>
		internal static double GetIntervalInDays(DateTimeInterval interval) {
			switch (interval.Unit) {
				case TimeUnit.Millisecond: return interval.Interval / TimeSpan.FromDays(1).TotalMilliseconds;
				case TimeUnit.Second: return interval.Interval / TimeSpan.FromDays(1).TotalSeconds;
				case TimeUnit.Minute: return interval.Interval / TimeSpan.FromDays(1).TotalMinutes;
				case TimeUnit.Hour: return interval.Interval / 24D;
				case TimeUnit.Day: return interval.Interval;
				case TimeUnit.Week: return interval.Interval * 7;
				case TimeUnit.Month: return interval.Interval * 365.25 / 12;
				default: return interval.Interval * 365.25;
			}
		}

		/// <summary>
		/// Returns the shortest nice interval at least as long as the rough one.
		/// </summary>
		internal static DateTimeInterval GetNiceInterval(double roughIntervalInDays) {
			foreach (var interval in NiceIntervals) {
				if (GetIntervalInDays(interval) >= roughIntervalInDays)
					return interval;
			}
			var last = NiceIntervals[NiceIntervals.Length - 1];
			return new DateTimeInterval(Math.Ceiling(roughIntervalInDays / GetIntervalInDays(last)) * last.Interval, last.Unit);
		}

		/// <summary>
		/// Returns the first tick at or after a date: the date truncated to the interval's unit.
		/// </summary>
		private static DateTime GetFirstTick(DateTime date, TimeUnit unit) {
			switch (unit) {
				case TimeUnit.Millisecond:
				case TimeUnit.Second: return new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second);
				case TimeUnit.Minute: return new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, 0);
				case TimeUnit.Hour: return new DateTime(date.Year, date.Month, date.Day, date.Hour, 0, 0);
				case TimeUnit.Day:
				case TimeUnit.Week: return date.Date;
				case TimeUnit.Month: return new DateTime(date.Year, date.Month, 1);
				default: return new DateTime(date.Year, 1, 1);
			}
		}

		/// <summary>
		/// Steps the ticks by the calendar interval.
		/// </summary>
		protected override void AddTicks() {
			var minimum = (DateTime)this.FromDouble(this.MinimumValue);
			var maximum = (DateTime)this.FromDouble(this.MaximumValue);
			object tick = GetFirstTick(minimum, this.majorInterval.Unit);
			for (int index = 0; index < MaxTickCount; index++) {
				var date = (DateTime)tick;
				if (date > maximum)
					break;
				if (date >= minimum)
					this.AddMajorTick(this.ToDouble(date));
				// Stepping goes through the helper that adds a calendar interval to a date.
				tick = DataTypeHelper.Add(date, this.majorInterval);
				if ((DateTime)tick <= date)
					break;
			}
		}

		protected override object FromDouble(double value) {
			if (double.IsNaN(value))
				return DateTime.MinValue;
			var ticks = Math.Max(DateTime.MinValue.Ticks, Math.Min(DateTime.MaxValue.Ticks, value * TimeSpan.TicksPerDay));
			return new DateTime((long)ticks);
		}

		protected override double GetDefaultTickMajorInterval(Size plotSize, double range) {
			var size = Math.Max(0, this.IsXAxis ? (double.IsInfinity(plotSize.Width) ? 300 : plotSize.Width) : (double.IsInfinity(plotSize.Height) ? 200 : plotSize.Height));
			var count = Math.Round(Math.Max(2, size / 50));
			this.majorInterval = GetNiceInterval(range / (count - 1));
			return GetIntervalInDays(this.majorInterval);
		}

		protected override string GetLabelFormatOrDefault() {
			if (this.LabelFormat != null)
				return this.LabelFormat;
			// Intervals under a day show the time, longer ones the date.
			return (GetIntervalInDays(this.majorInterval) < 1) ? "{0:t}" : "{0:d}";
		}

		protected override double ToDouble(object value) {
			DateTime result;
			return DataTypeHelper.TryConvertTo(value, out result) ? result.Ticks / (double)TimeSpan.TicksPerDay : double.NaN;
		}
	}
}
