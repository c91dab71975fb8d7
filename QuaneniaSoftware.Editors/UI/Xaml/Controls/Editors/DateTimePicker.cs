using System;
using Windows.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {

	/// <summary>
	/// Represents a picker that selects a date on the <see cref="MonthCalendar"/> of its template and a time of day on its <see cref="TimePicker"/>.
	/// </summary>
	[TemplatePart(Name = DateTimePicker.MonthCalendarPartName, Type = typeof(MonthCalendar))]
	[TemplatePart(Name = DateTimePicker.TimePickerPartName, Type = typeof(TimePicker))]
	public class DateTimePicker : PickerBase {

		/// <summary>
		/// Identifies the <see cref="Maximum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(DateTime), typeof(DateTimePicker), new PropertyMetadata(DateTimeHelper.DefaultMaxDateTime, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Minimum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(DateTime), typeof(DateTimePicker), new PropertyMetadata(DateTimeHelper.DefaultMinDateTime, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(DateTime), typeof(DateTimePicker), new PropertyMetadata(DateTime.Today, OnValuePropertyValueChanged));

		private const string MonthCalendarPartName = "PART_MonthCalendar";
		private const string TimePickerPartName = "PART_TimePicker";

		private bool isUpdating;
		private MonthCalendar monthCalendar;
		private TimePicker timePicker;

		/// <summary>
		/// Occurs when the value has changed.
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// Initializes a new instance of the <c>DateTimePicker</c> class.
		/// </summary>
		public DateTimePicker() {
			this.DefaultStyleKey = typeof(DateTimePicker);
		}

		private static void OnRangePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var picker = (DateTimePicker)sender;
			var valueRange = DateTimeHelper.Range(picker.Value, picker.Minimum, picker.Maximum);
			if (valueRange != picker.Value)
				picker.Value = valueRange;
			picker.UpdateParts();
		}

		private static void OnValuePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var picker = (DateTimePicker)sender;
			picker.UpdateParts();
			EventHandler handler = picker.ValueChanged;
			if (handler != null)
				handler(picker, EventArgs.Empty);
		}

		/// <summary>
		/// Applies the template and joins its calendar and time picker.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();
			if (this.monthCalendar != null)
				this.monthCalendar.SelectedDateChanged -= this.OnPartValueChanged;
			if (this.timePicker != null)
				this.timePicker.ValueChanged -= this.OnPartValueChanged;
			this.monthCalendar = this.GetTemplateChild(MonthCalendarPartName) as MonthCalendar;
			this.timePicker = this.GetTemplateChild(TimePickerPartName) as TimePicker;
			this.UpdateParts();
			if (this.monthCalendar != null)
				this.monthCalendar.SelectedDateChanged += this.OnPartValueChanged;
			if (this.timePicker != null)
				this.timePicker.ValueChanged += this.OnPartValueChanged;
		}

		/// <summary>
		/// Takes the date from the calendar and the time of day from the time picker.
		/// </summary>
		private void OnPartValueChanged(object sender, EventArgs e) {
			if (this.isUpdating)
				return;
			DateTime date = ((this.monthCalendar != null) && (this.monthCalendar.SelectedDate != null) ? this.monthCalendar.SelectedDate.Value.Date : this.Value.Date);
			TimeSpan time = (this.timePicker != null ? this.timePicker.Value.TimeOfDay : this.Value.TimeOfDay);
			this.Value = DateTimeHelper.Range(date + time, this.Minimum, this.Maximum);
		}

		/// <summary>
		/// Passes the range and the value to the calendar and time picker.
		/// </summary>
		private void UpdateParts() {
			this.isUpdating = true;
			try {
				this.UpdatePartsCore();
			}
			finally {
				this.isUpdating = false;
			}
		}

		/// <summary>
		/// Sets the range and the value of the calendar and time picker.
		/// </summary>
		private void UpdatePartsCore() {
			if (this.monthCalendar != null) {
				this.monthCalendar.Minimum = this.Minimum;
				this.monthCalendar.Maximum = this.Maximum;
				this.monthCalendar.SelectedDate = this.Value;
			}
			if (this.timePicker != null) {
				this.timePicker.Minimum = this.Minimum;
				this.timePicker.Maximum = this.Maximum;
				this.timePicker.Value = this.Value;
			}
		}

		/// <summary>
		/// Gets or sets the latest value.
		/// </summary>
		public DateTime Maximum {
			get { return (DateTime)this.GetValue(DateTimePicker.MaximumProperty); }
			set { this.SetValue(DateTimePicker.MaximumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the earliest value.
		/// </summary>
		public DateTime Minimum {
			get { return (DateTime)this.GetValue(DateTimePicker.MinimumProperty); }
			set { this.SetValue(DateTimePicker.MinimumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		public DateTime Value {
			get { return (DateTime)this.GetValue(DateTimePicker.ValueProperty); }
			set { this.SetValue(DateTimePicker.ValueProperty, value); }
		}
	}
}
