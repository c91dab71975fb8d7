using System;
using Windows.UI.Xaml.Data;

namespace QuaneniaSoftware.UI.Xaml.Data {

	/// <summary>
	/// Converts a <see cref="bool"/> value to its negation, in both directions.
	/// </summary>
	public class BooleanNotConverter : IValueConverter {

		/// <summary>
		/// Returns the negation of a <see cref="bool"/> value.
		/// </summary>
		/// <param name="value">The value; anything that is not <see langword="true"/> counts as <see langword="false"/>.</param>
		/// <param name="targetType">The target type.</param>
		/// <param name="parameter">The converter parameter, which is not used.</param>
		/// <param name="language">The language, which is not used.</param>
		/// <returns>The negated value.</returns>
		public object Convert(object value, Type targetType, object parameter, string language) {
			return !((value is bool) && (bool)value);
		}

		/// <summary>
		/// Returns the negation of a <see cref="bool"/> value.
		/// </summary>
		/// <param name="value">The value; anything that is not <see langword="true"/> counts as <see langword="false"/>.</param>
		/// <param name="targetType">The target type.</param>
		/// <param name="parameter">The converter parameter, which is not used.</param>
		/// <param name="language">The language, which is not used.</param>
		/// <returns>The negated value.</returns>
		public object ConvertBack(object value, Type targetType, object parameter, string language) {
			return !((value is bool) && (bool)value);
		}

	}

}
