using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace QuaneniaSoftware.UI.Xaml.Data {

	/// <summary>
	/// Converts a <see cref="bool"/> value to a <see cref="Visibility"/> value and back.
	/// </summary>
	public class BooleanToVisibilityConverter : IValueConverter {

		/// <summary>
		/// Converts a <see cref="bool"/> value to a <see cref="Visibility"/> value.
		/// </summary>
		/// <param name="value">The value; anything that is not <see langword="true"/> counts as <see langword="false"/>.</param>
		/// <param name="targetType">The target type.</param>
		/// <param name="parameter">The converter parameter, which is not used.</param>
		/// <param name="language">The language, which is not used.</param>
		/// <returns><see cref="Visibility.Visible"/> for <see langword="true"/> and <see cref="Visibility.Collapsed"/> for <see langword="false"/>, the other way round when <see cref="IsInverted"/> is set.</returns>
		public object Convert(object value, Type targetType, object parameter, string language) {
			bool isVisible = ((value is bool) && (bool)value) != this.IsInverted;
			return (isVisible ? Visibility.Visible : Visibility.Collapsed);
		}

		/// <summary>
		/// Converts a <see cref="Visibility"/> value to a <see cref="bool"/> value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="targetType">The target type.</param>
		/// <param name="parameter">The converter parameter, which is not used.</param>
		/// <param name="language">The language, which is not used.</param>
		/// <returns><see langword="true"/> for <see cref="Visibility.Visible"/>, the other way round when <see cref="IsInverted"/> is set.</returns>
		public object ConvertBack(object value, Type targetType, object parameter, string language) {
			return ((value is Visibility) && ((Visibility)value == Visibility.Visible)) != this.IsInverted;
		}

		/// <summary>
		/// Gets or sets whether <see langword="false"/> is shown as visible and <see langword="true"/> as collapsed.
		/// </summary>
		public bool IsInverted { get; set; }

	}

}
