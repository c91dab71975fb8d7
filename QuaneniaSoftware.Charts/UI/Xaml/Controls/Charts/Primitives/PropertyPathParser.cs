using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	/// <summary>
	/// Turns a property path string into a <see cref="PropertyPathResolver"/> that reads values from items.
	/// </summary>
	internal class PropertyPathParser : IPropertyPathParser {

		/// <summary>
		/// Parses a property path against the specified item type.
		/// </summary>
		/// <param name="propertyPath">The dot-separated property path, or <c>null</c>.</param>
		/// <param name="targetType">The type of the items the path is read from.</param>
		/// <param name="canFallbackToIndex">Whether the item's index can stand in for an empty path.</param>
		/// <returns>
		/// A <see cref="PropertyPathResolver"/>; or <c>null</c> when the path is empty and
		/// <paramref name="canFallbackToIndex"/> is set, so that the caller uses the item's index.
		/// </returns>
		public PropertyPathResolver ParsePropertyPath(string propertyPath, Type targetType, bool canFallbackToIndex) {
			if (string.IsNullOrEmpty(propertyPath) && canFallbackToIndex)
				return null;

			// An empty path that cannot fall back to the index still produces a resolver. It builds
			// no getters and passes targets through unchanged.
			return new PropertyPathResolver(targetType, string.IsNullOrEmpty(propertyPath) ? null : propertyPath);
		}
	}
}
