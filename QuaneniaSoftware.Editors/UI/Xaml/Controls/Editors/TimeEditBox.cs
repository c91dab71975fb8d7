using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {

	/// <summary>
	/// Provides a text box for editing the time of day of <see cref="DateTime"/> values, in the short time format by default.
	/// </summary>
	public class TimeEditBox : DateTimeEditBox {

		/// <summary>
		/// Initializes a new instance of the <c>TimeEditBox</c> class.
		/// </summary>
		public TimeEditBox() {
			this.DefaultStyleKey = typeof(TimeEditBox);
			this.Format = "t";
		}

		/// <summary>
		/// Keeps the date of the current value, when there is one, with the time of day read.
		/// </summary>
		/// <param name="value">The value read from text.</param>
		/// <returns>The value to take.</returns>
		internal override DateTime CoerceConvertedValue(DateTime value) {
			if (this.Value != null)
				return this.Value.Value.Date + value.TimeOfDay;
			return value;
		}
	}
}
