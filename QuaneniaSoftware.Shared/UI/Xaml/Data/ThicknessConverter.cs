using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace QuaneniaSoftware.UI.Xaml.Data {

	/// <summary>
	/// Converts a <see cref="double"/> or <see cref="Thickness"/> value to a <see cref="Thickness"/>, scaled by <see cref="Multiplier"/>.
	/// </summary>
	public class ThicknessConverter : IValueConverter {

		/// <summary>
		/// Initializes a new instance of the <see cref="ThicknessConverter"/> class.
		/// </summary>
		public ThicknessConverter() {
			this.Multiplier = 1.0;
		}

		/// <summary>
		/// Gets or sets whether negative lengths are kept; otherwise they become zero.
		/// </summary>
		public bool AllowNegative { get; set; }

		/// <summary>
		/// Scales a length and, unless <see cref="AllowNegative"/> is set, clamps it at zero.
		/// </summary>
		private double Adjust(double length) {
			length *= this.Multiplier;
			return (this.AllowNegative ? length : Math.Max(0, length));
		}

		/// <summary>
		/// Converts a value to a <see cref="Thickness"/>.
		/// </summary>
		/// <param name="value">A <see cref="Thickness"/>, whose sides are scaled, or a number, which gives a uniform thickness.</param>
		/// <param name="targetType">The target type.</param>
		/// <param name="parameter">The converter parameter, which is not used.</param>
		/// <param name="language">The language, which is not used.</param>
		/// <returns>The <see cref="Thickness"/>.</returns>
		public object Convert(object value, Type targetType, object parameter, string language) {
			if (value is Thickness) {
				var thickness = (Thickness)value;
				return new Thickness(this.Adjust(thickness.Left), this.Adjust(thickness.Top), this.Adjust(thickness.Right), this.Adjust(thickness.Bottom));
			}

			double length = (value != null ? System.Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture) : 0);
			return new Thickness(this.Adjust(length));
		}

		/// <summary>
		/// Not supported: a thickness cannot be converted back.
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
		/// Gets or sets the factor by which lengths are scaled. The default is 1.
		/// </summary>
		public double Multiplier { get; set; }

	}

}
