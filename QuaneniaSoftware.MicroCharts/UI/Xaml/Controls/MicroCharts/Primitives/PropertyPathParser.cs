/*
 * Turns a property path string and a root type into a PropertyPathResolver; a null string gives a
 * resolver with no path.
 */
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {
	internal class PropertyPathParser : IPropertyPathParser {
		public PropertyPathResolver ParsePropertyPath(string propertyPath, System.Type targetType) {

			PropertyPath path = null;
			if (propertyPath != null) {
				path = new PropertyPath(propertyPath);
			}

			return new PropertyPathResolver(targetType, path);
		}
	}
}
