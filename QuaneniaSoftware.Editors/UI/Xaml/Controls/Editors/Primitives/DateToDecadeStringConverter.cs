namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	using System;
	using Windows.UI.Xaml.Data;

	/// <summary>
	/// Converts a date to the decade that holds it, such as "1980-1989"; the parameter <c>True</c> breaks the text after the dash.
	/// </summary>
	public class DateToDecadeStringConverter : IValueConverter {

		/// <summary>
		/// Converts a date to its decade.
		/// </summary>
		/// <param name="value">The date.</param>
		/// <param name="targetType">The target type.</param>
		/// <param name="parameter"><c>true</c> (or the text "True") to break the text after the dash.</param>
		/// <param name="language">The language.</param>
		/// <returns>The decade text, or <c>null</c> when the value is not a date.</returns>
		public object Convert(object value, Type targetType, object parameter, string language) {
			if (!(value is DateTime))
				return null;
			bool withNewLine = (parameter is bool) ? (bool)parameter : String.Equals(parameter as string, Boolean.TrueString, StringComparison.OrdinalIgnoreCase);
			return DateTimeHelper.GetDecadeString((DateTime)value, withNewLine);
		}

		/// <summary>
		/// Not supported: a decade does not give back a date.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, string language) {
			throw new NotSupportedException();
		}
	}
}
