/*
 * Turns a property path string for a target Type into a PropertyPathResolver.
 */
using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	internal interface IPropertyPathParser {
		PropertyPathResolver ParsePropertyPath(string propertyPath, Type targetType, bool canFallbackToIndex);
	}
}
