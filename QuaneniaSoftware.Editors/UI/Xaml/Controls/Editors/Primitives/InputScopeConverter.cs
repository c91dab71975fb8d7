namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	using System;
	using Windows.UI.Xaml.Data;
	using Windows.UI.Xaml.Input;

	/// <summary>
	/// Converts an <see cref="InputScopeNameValue"/> to the <see cref="InputScope"/> a text box takes, so an edit box's
	/// <c>InputScopeNameValue</c> sets the on-screen keyboard of its embedded text box.
	/// </summary>
	public class InputScopeConverter : IValueConverter {

		/// <summary>
		/// Converts an input scope name value to an input scope.
		/// </summary>
		/// <param name="value">The <see cref="InputScopeNameValue"/>.</param>
		/// <param name="targetType">The target type.</param>
		/// <param name="parameter">Not used.</param>
		/// <param name="language">The language.</param>
		/// <returns>The input scope, or <c>null</c> when the value is not an input scope name value.</returns>
		public object Convert(object value, Type targetType, object parameter, string language) {
			if (!(value is InputScopeNameValue))
				return null;
			var inputScope = new InputScope();
			inputScope.Names.Add(new InputScopeName((InputScopeNameValue)value));
			return inputScope;
		}

		/// <summary>
		/// Converts an input scope back to the name value of its first name.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, string language) {
			var inputScope = value as InputScope;
			if ((inputScope == null) || (inputScope.Names.Count == 0))
				return InputScopeNameValue.Default;
			return inputScope.Names[0].NameValue;
		}
	}
}
