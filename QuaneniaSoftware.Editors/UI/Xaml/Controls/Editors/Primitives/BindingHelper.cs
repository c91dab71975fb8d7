using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;


namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {

	/// <summary>
	/// Provides static methods to help with bindings.
	/// </summary>
	internal static class BindingHelper {

		/// <summary>
		/// Creates a binding.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="propertyName">The name of the property.</param>
		/// <param name="mode">The mode.</param>
		/// <param name="converter">The converter.  The default value is <see langword="null" />.</param>
		/// <param name="converterParameter">The converter parameter.  The default value is <see langword="null" />.</param>
		/// <returns>The newly created binding.</returns>
		public static Binding CreateBinding(object source, string propertyName, BindingMode mode, IValueConverter converter, object converterParameter = null) {
			var binding = new Binding();
			// The path is resolved against the explicit Source below, not against a DataContext.
			binding.Path = new PropertyPath(propertyName);
			binding.Source = source;
			binding.Mode = mode;
			// Converter and parameter are assigned only when given, so a null argument leaves the
			// Binding's own default in place.
			if (converter != null)
				binding.Converter = converter;
			if (converterParameter != null)
				binding.ConverterParameter = converterParameter;
			return binding;
		}

	}
}
