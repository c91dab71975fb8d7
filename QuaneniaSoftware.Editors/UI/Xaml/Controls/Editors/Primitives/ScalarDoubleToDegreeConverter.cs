namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {

	using System;
	using Windows.UI.Xaml.Data;

	/// <summary>
	/// Converts from a <c>double</c> value to a degree value.
	/// </summary>
	internal class ScalarDoubleToDegreeConverter : IValueConverter {

		///////////////////////////////////////////////////////////////////////////
		/// CONSTRUCTOR
		///////////////////////////////////////////////////////////////////////////
		
		/// <summary>
		/// Initializes a new instance of the <c><see cref="ScalarDoubleToDegreeConverter" /></c> class.
		/// </summary>
		/// <param name="stepValue">A <see cref="System.Double" /> indicating the value per clock pass cycle.</param>
		/// <param name="scalarDelta">A <see cref="System.Double" /> indicating the delta applied to the scalar value before it's converted to degrees.</param>
		/// <param name="requiresUpperLimit">A <see cref="System.Boolean" /> indicating whether the degrees must be capped at an upper limit of 359.99.</param>
		public ScalarDoubleToDegreeConverter(double stepValue, double scalarDelta, bool requiresUpperLimit) {
			// A zero step would make ConvertBack divide by zero, so it falls back to 1. Negative
			// steps are kept as given.
			this.StepValue = (stepValue != 0 ? stepValue : 1);
			this.ScalarDelta = scalarDelta;
			this.RequiresUpperLimit = requiresUpperLimit;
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
			// Null, or text that double.TryParse rejects under the current culture, leaves this at
			// 0, so the dial shows 0 degrees instead of failing.
			double convertedValue = 0;

			// Cast to a double
			if (value is double)
				convertedValue = (double)value;
			else if (value != null)
				double.TryParse(value.ToString(), out convertedValue);

			// The delta is added before scaling. With step 6 and delta 1, a value of 14 gives (14
			// + 1) * 6 = 90 degrees.
			double newValue = convertedValue + this.ScalarDelta;
			double degrees = newValue * this.StepValue;
			// Only the upper end is capped, keeping the angle just under a full turn. Negative
			// results pass through unchanged.
			if (this.RequiresUpperLimit)
				degrees = Math.Min(359.99, degrees);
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
			// Undoes Convert in reverse order, dividing first and subtracting the delta last: 90 /
			// 6 = 15, minus 1 gives 14. Rounding to two decimals drops division noise, and
			// ConvertBack applies no cap.
			double converted = Math.Round(valueDouble / this.StepValue, 2);
			return converted - this.ScalarDelta;
		}
		
		/// <summary>
		/// Gets a value indicating whether the degrees must be capped at an upper limit of 359.99.
		/// </summary>
		public bool RequiresUpperLimit { get; private set; }
		
		/// <summary>
		/// Gets a value indicating the delta applied to the scalar value before it's converted to degrees.
		/// </summary>
		public double ScalarDelta { get; private set; }
		
		/// <summary>
		/// Gets a value indicating the value per clock pass cycle.
		/// </summary>
		public double StepValue { get; private set; }

	}
}
