using System;
using Windows.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {

	/// <summary>
	/// Represents a picker that sets the time of day of a <see cref="DateTime"/> on a clock face: an hour hand, a minute hand and AM/PM.
	/// </summary>
	/// <remarks>
	/// <see cref="Hour"/> (1 to 12) and <see cref="IsPM"/> together give the hour of the day. The degree members place the hands:
	/// <see cref="HourDegreeValue"/> is 30 degrees per hour and <see cref="MinuteDegreeValue"/> 6 degrees per minute, clockwise from 12;
	/// setting a degree value moves the hand's hour or minute to the nearest one. The date of <see cref="Value"/> is kept.
	/// </remarks>
	public class TimePicker : PickerBase {

		#region Dependency properties

		/// <summary>
		/// Identifies the <see cref="Hour"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HourProperty = DependencyProperty.Register("Hour", typeof(int), typeof(TimePicker), new PropertyMetadata(12, OnPartPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="HourDegreeMaximum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HourDegreeMaximumProperty = DependencyProperty.Register("HourDegreeMaximum", typeof(double), typeof(TimePicker), new PropertyMetadata(360.0));

		/// <summary>
		/// Identifies the <see cref="HourDegreeMinimum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HourDegreeMinimumProperty = DependencyProperty.Register("HourDegreeMinimum", typeof(double), typeof(TimePicker), new PropertyMetadata(0.0));

		/// <summary>
		/// Identifies the <see cref="HourDegreeValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HourDegreeValueProperty = DependencyProperty.Register("HourDegreeValue", typeof(double), typeof(TimePicker), new PropertyMetadata(0.0, OnHourDegreeValuePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="IsPM"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsPMProperty = DependencyProperty.Register("IsPM", typeof(bool), typeof(TimePicker), new PropertyMetadata(false, OnPartPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Maximum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(DateTime), typeof(TimePicker), new PropertyMetadata(DateTimeHelper.DefaultMaxDateTime, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Minimum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(DateTime), typeof(TimePicker), new PropertyMetadata(DateTimeHelper.DefaultMinDateTime, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Minute"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MinuteProperty = DependencyProperty.Register("Minute", typeof(int), typeof(TimePicker), new PropertyMetadata(0, OnPartPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="MinuteDegreeMaximum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MinuteDegreeMaximumProperty = DependencyProperty.Register("MinuteDegreeMaximum", typeof(double), typeof(TimePicker), new PropertyMetadata(360.0));

		/// <summary>
		/// Identifies the <see cref="MinuteDegreeMinimum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MinuteDegreeMinimumProperty = DependencyProperty.Register("MinuteDegreeMinimum", typeof(double), typeof(TimePicker), new PropertyMetadata(0.0));

		/// <summary>
		/// Identifies the <see cref="MinuteDegreeValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MinuteDegreeValueProperty = DependencyProperty.Register("MinuteDegreeValue", typeof(double), typeof(TimePicker), new PropertyMetadata(0.0, OnMinuteDegreeValuePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(DateTime), typeof(TimePicker), new PropertyMetadata(DateTime.Today, OnValuePropertyValueChanged));

		#endregion

		private bool isUpdating;

		/// <summary>
		/// Occurs when the value has changed.
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// Initializes a new instance of the <c>TimePicker</c> class.
		/// </summary>
		public TimePicker() {
			this.DefaultStyleKey = typeof(TimePicker);
		}

		private static void OnHourDegreeValuePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var picker = (TimePicker)sender;
			if (!picker.isUpdating)
				picker.Hour = GetHourFromDegrees(picker.HourDegreeValue);
		}

		private static void OnMinuteDegreeValuePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var picker = (TimePicker)sender;
			if (!picker.isUpdating)
				picker.Minute = GetMinuteFromDegrees(picker.MinuteDegreeValue);
		}

		private static void OnPartPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var picker = (TimePicker)sender;
			if (picker.isUpdating)
				return;
			int hour = Math.Max(1, Math.Min(12, picker.Hour)) % 12 + (picker.IsPM ? 12 : 0);
			int minute = Math.Max(0, Math.Min(59, picker.Minute));
			picker.Value = DateTimeHelper.Range(picker.Value.Date + new TimeSpan(hour, minute, 0), picker.Minimum, picker.Maximum);
			// A value held back by the range leaves the parts as they were set, so they are brought back in step.
			picker.UpdateParts();
		}

		private static void OnRangePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var picker = (TimePicker)sender;
			var valueRange = DateTimeHelper.Range(picker.Value, picker.Minimum, picker.Maximum);
			if (valueRange != picker.Value)
				picker.Value = valueRange;
		}

		private static void OnValuePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var picker = (TimePicker)sender;
			picker.UpdateParts();
			EventHandler handler = picker.ValueChanged;
			if (handler != null)
				handler(picker, EventArgs.Empty);
		}

		/// <summary>
		/// Returns the hour (1 to 12) nearest a clock-face angle, in degrees clockwise from 12.
		/// </summary>
		internal static int GetHourFromDegrees(double degrees) {
			int hour = (int)Math.Round((((degrees % 360) + 360) % 360) / 30) % 12;
			return (hour == 0 ? 12 : hour);
		}

		/// <summary>
		/// Returns the minute (0 to 59) nearest a clock-face angle, in degrees clockwise from 12.
		/// </summary>
		internal static int GetMinuteFromDegrees(double degrees) {
			return (int)Math.Round((((degrees % 360) + 360) % 360) / 6) % 60;
		}

		/// <summary>
		/// Sets the hour, minute, AM/PM and hands from the value.
		/// </summary>
		private void UpdateParts() {
			this.isUpdating = true;
			try {
				var time = this.Value.TimeOfDay;
				int hour = time.Hours % 12;
				this.Hour = (hour == 0 ? 12 : hour);
				this.IsPM = (time.Hours >= 12);
				this.Minute = time.Minutes;
				this.HourDegreeValue = hour * 30 + time.Minutes / 2.0;
				this.MinuteDegreeValue = time.Minutes * 6;
			}
			finally {
				this.isUpdating = false;
			}
		}

		#region Properties

		/// <summary>
		/// Gets or sets the hour on the clock face, from 1 to 12.
		/// </summary>
		public int Hour {
			get { return (int)this.GetValue(TimePicker.HourProperty); }
			set { this.SetValue(TimePicker.HourProperty, value); }
		}

		/// <summary>
		/// Gets or sets the largest angle of the hour hand.
		/// </summary>
		public double HourDegreeMaximum {
			get { return (double)this.GetValue(TimePicker.HourDegreeMaximumProperty); }
			set { this.SetValue(TimePicker.HourDegreeMaximumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the smallest angle of the hour hand.
		/// </summary>
		public double HourDegreeMinimum {
			get { return (double)this.GetValue(TimePicker.HourDegreeMinimumProperty); }
			set { this.SetValue(TimePicker.HourDegreeMinimumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the angle of the hour hand, in degrees clockwise from 12.
		/// </summary>
		public double HourDegreeValue {
			get { return (double)this.GetValue(TimePicker.HourDegreeValueProperty); }
			set { this.SetValue(TimePicker.HourDegreeValueProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the time is after noon.
		/// </summary>
		public bool IsPM {
			get { return (bool)this.GetValue(TimePicker.IsPMProperty); }
			set { this.SetValue(TimePicker.IsPMProperty, value); }
		}

		/// <summary>
		/// Gets or sets the latest value.
		/// </summary>
		public DateTime Maximum {
			get { return (DateTime)this.GetValue(TimePicker.MaximumProperty); }
			set { this.SetValue(TimePicker.MaximumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the earliest value.
		/// </summary>
		public DateTime Minimum {
			get { return (DateTime)this.GetValue(TimePicker.MinimumProperty); }
			set { this.SetValue(TimePicker.MinimumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the minute, from 0 to 59.
		/// </summary>
		public int Minute {
			get { return (int)this.GetValue(TimePicker.MinuteProperty); }
			set { this.SetValue(TimePicker.MinuteProperty, value); }
		}

		/// <summary>
		/// Gets or sets the largest angle of the minute hand.
		/// </summary>
		public double MinuteDegreeMaximum {
			get { return (double)this.GetValue(TimePicker.MinuteDegreeMaximumProperty); }
			set { this.SetValue(TimePicker.MinuteDegreeMaximumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the smallest angle of the minute hand.
		/// </summary>
		public double MinuteDegreeMinimum {
			get { return (double)this.GetValue(TimePicker.MinuteDegreeMinimumProperty); }
			set { this.SetValue(TimePicker.MinuteDegreeMinimumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the angle of the minute hand, in degrees clockwise from 12.
		/// </summary>
		public double MinuteDegreeValue {
			get { return (double)this.GetValue(TimePicker.MinuteDegreeValueProperty); }
			set { this.SetValue(TimePicker.MinuteDegreeValueProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		public DateTime Value {
			get { return (DateTime)this.GetValue(TimePicker.ValueProperty); }
			set { this.SetValue(TimePicker.ValueProperty, value); }
		}

		#endregion
	}
}
