namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {

	using System;
	using Windows.UI.Xaml.Data;

	/// <summary>
	/// Converts from a <c>int</c> value to a degree value.
	/// </summary>
	internal class ScalarInt32ToDegreeConverter : IValueConverter {

		///////////////////////////////////////////////////////////////////////////
		/// CONSTRUCTOR
		///////////////////////////////////////////////////////////////////////////
		
		/// <summary>
		/// Initializes a new instance of the <c><see cref="ScalarInt32ToDegreeConverter" /></c> class.
		/// </summary>
		/// <param name="stepValue">A <see cref="System.Double" /> indicating the value per clock pass cycle.</param>
		public ScalarInt32ToDegreeConverter(double stepValue) {
			// A zero step falls back to 1 so ConvertBack never divides by zero.
			this.StepValue = (stepValue != 0 ? stepValue : 1);
		}

		/// <summary>
		/// Modifies the source data before passing it to the target for display in the UI.
		/// </summary>
		/// <param name="value">The source data being passed to the target.</param>
		/// <param name="targetType">The <see cref="Type" /> of data expected by the target.</param>
		/// <param name="parameter">The converter parameter, which is not used.</param>
		/// <param name="culture">The culture of the conversion.</param>
		/// <returns>The value to be passed to the target dependency property.</returns>
		public object Convert(object value, Type targetType, object parameter, string culture) {
			// Null, or text that int.TryParse rejects such as "2.5", yields 0 degrees instead of
			// an error.
			int convertedValue = 0;

			// Cast to a int
			if (value is int)
				convertedValue = (int)value;
			else if (value != null)
				int.TryParse(value.ToString(), out convertedValue);

			// There is no delta and no upper cap here, so the angle grows in step with the value.
			double degrees = convertedValue * this.StepValue;
			return degrees;
		}

		/// <summary>
		/// Modifies the target data before passing it to the source object.
		/// </summary>
		/// <param name="value">The target data being passed to the source.</param>
		/// <param name="targetType">The <see cref="Type" /> of data expected by the source.</param>
		/// <param name="parameter">The converter parameter, which is not used.</param>
		/// <param name="culture">The culture of the conversion.</param>
		/// <returns>The value to be passed to the source object.</returns>
		public object ConvertBack(object value, Type targetType, object parameter, string culture) {
			// Expects a boxed double. Any other type throws InvalidCastException.
			double valueDouble = (double)value;
			// Rounds to the nearest whole value, with midpoints going to the even neighbour. With
			// step 30, 75 degrees gives 2.5, which becomes 2, and 105 degrees gives 3.5, which
			// becomes 4.
			int converted = (int)Math.Round(valueDouble / this.StepValue);
			return converted;
		}

		/// <summary>
		/// Gets a value indicating the value per clock pass cycle.
		/// </summary>
		public double StepValue { get; private set; }

	}
}
