using System;
using System.Globalization;
using Windows.UI.Xaml.Data;

namespace QuaneniaSoftware.UI.Xaml.Data {

	/// <summary>
	/// Converts a value to a string with the composite format string that the converter parameter gives, such as <c>{0:N2}</c>.
	/// </summary>
	public class StringFormatConverter : IValueConverter {

		/// <summary>
		/// Formats a value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="targetType">The target type.</param>
		/// <param name="parameter">The composite format string; without one the value's own string form is used.</param>
		/// <param name="language">The language whose culture formats the value; or <see langword="null"/> for the current culture.</param>
		/// <returns>The formatted string; or <see langword="null"/> for a <see langword="null"/> value when <see cref="IsNullAllowed"/> is not set.</returns>
		public object Convert(object value, Type targetType, object parameter, string language) {
			if ((value == null) && (!this.IsNullAllowed))
				return null;

			var culture = (String.IsNullOrEmpty(language) ? CultureInfo.CurrentCulture : new CultureInfo(language));
			var format = parameter as string;
			if (String.IsNullOrEmpty(format))
				return System.Convert.ToString(value, culture);
			return String.Format(culture, format, value);
		}

		/// <summary>
		/// Not supported: a formatted string cannot be converted back.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="targetType">The target type.</param>
		/// <param name="parameter">The converter parameter.</param>
		/// <param name="language">The language.</param>
		/// <returns>Nothing; this method always throws.</returns>
		/// <exception cref="NotSupportedException">Always thrown.</exception>
		public object ConvertBack(object value, Type targetType, object parameter, string language) {
			throw new NotSupportedException();
		}

		/// <summary>
		/// Gets or sets whether a <see langword="null"/> value is formatted too, instead of giving <see langword="null"/>.
		/// </summary>
		public bool IsNullAllowed { get; set; }

	}

}
