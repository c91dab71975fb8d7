using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {

	/// <summary>
	/// Turns a property path string into a <see cref="PropertyPathResolver"/> that reads values from items.
	/// </summary>
	internal interface IPropertyPathParser {

		/// <summary>
		/// Parses a property path against a root type.
		/// </summary>
		/// <param name="propertyPath">The dot-separated property path, or <c>null</c> for the item itself.</param>
		/// <param name="targetType">The type of the items the path is read from.</param>
		/// <returns>A <see cref="PropertyPathResolver"/> for the path.</returns>
		PropertyPathResolver ParsePropertyPath(string propertyPath, Type targetType);

	}

}
