using System;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {

	/// <summary>
	/// Provides a text box for editing the date of <see cref="DateTime"/> values, in the short date format by default.
	/// </summary>
	public class DateEditBox : DateTimeEditBox {

		/// <summary>
		/// Identifies the <see cref="CanRetainTime"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CanRetainTimeProperty = DependencyProperty.Register(
			"CanRetainTime",
			typeof(bool),
			typeof(DateEditBox),
			new PropertyMetadata(false));

		/// <summary>
		/// Initializes a new instance of the <c>DateEditBox</c> class.
		/// </summary>
		public DateEditBox() {
			this.DefaultStyleKey = typeof(DateEditBox);
			this.Format = "d";
		}

		/// <summary>
		/// Gets or sets whether a date typed into the box keeps the time of day of the current value.
		/// </summary>
		/// <value>
		/// <c>true</c> if the time of day is kept; <c>false</c> if the value is the date at midnight. The default is <c>false</c>.
		/// </value>
		public bool CanRetainTime {
			get { return (bool)this.GetValue(DateEditBox.CanRetainTimeProperty); }
			set { this.SetValue(DateEditBox.CanRetainTimeProperty, value); }
		}

		/// <summary>
		/// Returns today's date, within the range, as the starting value.
		/// </summary>
		/// <returns>The starting value.</returns>
		internal override DateTime GetDefaultValue() {
			return base.GetDefaultValue().Date;
		}

		/// <summary>
		/// Keeps the date read, with the current value's time of day when <see cref="CanRetainTime"/> is set.
		/// </summary>
		/// <param name="value">The value read from text.</param>
		/// <returns>The value to take.</returns>
		internal override DateTime CoerceConvertedValue(DateTime value) {
			if ((this.CanRetainTime) && (this.Value != null))
				return value.Date + this.Value.Value.TimeOfDay;
			return value.Date;
		}
	}
}
