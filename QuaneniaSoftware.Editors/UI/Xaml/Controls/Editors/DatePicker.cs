using System;
using Windows.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;
using QuaneniaSoftware.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {

	/// <summary>
	/// Represents a picker that selects a date on the <see cref="MonthCalendar"/> of its template.
	/// </summary>
	/// <remarks>
	/// Selecting a date sets <see cref="Value"/> and closes the popup the picker sits in.
	/// </remarks>
	[TemplatePart(Name = DatePicker.MonthCalendarPartName, Type = typeof(MonthCalendar))]
	public class DatePicker : PickerBase {

		/// <summary>
		/// Identifies the <see cref="CanRetainTime"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CanRetainTimeProperty = DependencyProperty.Register("CanRetainTime", typeof(bool), typeof(DatePicker), new PropertyMetadata(false, OnCalendarPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Maximum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(DateTime), typeof(DatePicker), new PropertyMetadata(DateTimeHelper.DefaultMaxDateTime, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Minimum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(DateTime), typeof(DatePicker), new PropertyMetadata(DateTimeHelper.DefaultMinDateTime, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(DateTime), typeof(DatePicker), new PropertyMetadata(DateTime.Today, OnValuePropertyValueChanged));

		private const string MonthCalendarPartName = "PART_MonthCalendar";

		private MonthCalendar monthCalendar;

		/// <summary>
		/// Occurs when the value has changed.
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// Initializes a new instance of the <c>DatePicker</c> class.
		/// </summary>
		public DatePicker() {
			this.DefaultStyleKey = typeof(DatePicker);
		}

		private static void OnCalendarPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			((DatePicker)sender).UpdateCalendar();
		}

		private static void OnRangePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var picker = (DatePicker)sender;
			var valueRange = DateTimeHelper.Range(picker.Value, picker.Minimum, picker.Maximum);
			if (valueRange != picker.Value)
				picker.Value = valueRange;
			picker.UpdateCalendar();
		}

		private static void OnValuePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var picker = (DatePicker)sender;
			picker.UpdateCalendar();
			EventHandler handler = picker.ValueChanged;
			if (handler != null)
				handler(picker, EventArgs.Empty);
		}

		/// <summary>
		/// Applies the template and joins its calendar.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();
			if (this.monthCalendar != null)
				this.monthCalendar.SelectedDateChanged -= this.OnMonthCalendarSelectedDateChanged;
			this.monthCalendar = this.GetTemplateChild(MonthCalendarPartName) as MonthCalendar;
			if (this.monthCalendar != null) {
				this.UpdateCalendar();
				this.monthCalendar.SelectedDateChanged += this.OnMonthCalendarSelectedDateChanged;
			}
		}

		private void OnMonthCalendarSelectedDateChanged(object sender, EventArgs e) {
			var selectedDate = this.monthCalendar.SelectedDate;
			if ((selectedDate == null) || (selectedDate.Value == this.Value))
				return;
			this.Value = selectedDate.Value;

			var popup = VisualTreeHelperExtended.GetAncestorPopup(this);
			if (popup != null)
				popup.IsOpen = false;
		}

		/// <summary>
		/// Passes the range and the value to the calendar.
		/// </summary>
		private void UpdateCalendar() {
			if (this.monthCalendar == null)
				return;
			this.monthCalendar.CanRetainTime = this.CanRetainTime;
			this.monthCalendar.Minimum = this.Minimum;
			this.monthCalendar.Maximum = this.Maximum;
			this.monthCalendar.SelectedDate = this.Value;
		}

		/// <summary>
		/// Gets or sets whether selecting a date keeps the time of day of the value.
		/// </summary>
		public bool CanRetainTime {
			get { return (bool)this.GetValue(DatePicker.CanRetainTimeProperty); }
			set { this.SetValue(DatePicker.CanRetainTimeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the latest date that may be selected.
		/// </summary>
		public DateTime Maximum {
			get { return (DateTime)this.GetValue(DatePicker.MaximumProperty); }
			set { this.SetValue(DatePicker.MaximumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the earliest date that may be selected.
		/// </summary>
		public DateTime Minimum {
			get { return (DateTime)this.GetValue(DatePicker.MinimumProperty); }
			set { this.SetValue(DatePicker.MinimumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		public DateTime Value {
			get { return (DateTime)this.GetValue(DatePicker.ValueProperty); }
			set { this.SetValue(DatePicker.ValueProperty, value); }
		}
	}
}
