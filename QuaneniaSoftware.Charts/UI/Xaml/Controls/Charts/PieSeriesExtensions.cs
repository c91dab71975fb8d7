using System;
using System.Collections;
using System.Linq;
using QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	/// <summary>
	/// Provides extensions to the PieSeries class.
	/// </summary>
	internal static class PieSeriesExtensions {

		/// <summary>
		/// Returns null for a null or empty sequence, for a sequence of only nulls, or for a path
		/// that cannot be parsed against the first item's runtime type. Later items are assumed to
		/// share that type.
		/// </summary>
		private static PropertyPathResolver GetPropertyPathResolverOrNull(string propertyPath, IEnumerable items) {
			if (items == null) return null;

			Type itemsSourceDataType = GetTypeOfFirstItemOrNull(items);
			if (itemsSourceDataType == null) return null;

			try {
				return PropertyPathParser.ParsePropertyPath(propertyPath, itemsSourceDataType, false);
			} catch (InvalidPropertyPathException) { }

			return null;
		}

		private static Type GetTypeOfFirstItemOrNull(IEnumerable items) {
			Type itemsSourceDataType = null;
			// OfType skips null entries, so the first non-null item decides the type.
			var itemsSourceData = items.OfType<object>().FirstOrDefault();
			if (itemsSourceData != null)
				itemsSourceDataType = itemsSourceData.GetType();

			return itemsSourceDataType;
		}

		/// <summary>
		/// Gets the length of the child series.
		/// </summary>
		/// <param name="series">The PieSeries to examine.</param>
		/// <returns>The length of the child series if it is a valid one, otherwise 0.</returns>
		public static double GetChildLengthIfValid(this PieSeries series) {
			// A ChildrenLength set while the child path is not usable contributes nothing.
			if (series.IsChildPathValid())
				return series.ChildrenLength;

			return 0.0D;
		}

		/// <summary>
		/// Gets the title path for children from the PieSeries, or <c>null</c> if there is an error parsing it.
		/// </summary>
		public static PropertyPathResolver GetChildTitlePathResolverOrNull(this PieSeries pieSeries, object parentItem) {
			return GetPropertyPathResolverOrNull(pieSeries.ChildSliceTitlePath, pieSeries.GetChildrenItems(parentItem));
		}

		/// <summary>
		/// Gets the value path for children from the PieSeries, or <c>null</c> if there is an error parsing it.
		/// </summary>
		public static PropertyPathResolver GetChildValuePathResolverOrNull(this PieSeries pieSeries, object parentItem) {
			return GetPropertyPathResolverOrNull(pieSeries.ChildSliceValuePath, pieSeries.GetChildrenItems(parentItem));
		}

		/// <summary>
		/// Gets the children items for the parent item.
		/// </summary>
		public static IEnumerable GetChildrenItems(this PieSeries pieSeries, object parentItem) {
			// The children path is resolved against the type of the first item in ItemsSource, not
			// against parentItem's own type.
			PropertyPathResolver childrenPathResolver = GetPropertyPathResolverOrNull(pieSeries.ChildrenPath, pieSeries.ItemsSource);
			if (childrenPathResolver == null) return null;

			var o = childrenPathResolver.GetValue(parentItem);
			// A children value that is not enumerable yields null rather than throwing.
			return o as IEnumerable;
		}

		/// <summary>
		/// Gets the sum of the Length and ChildrenLength properties of the PieSeries.
		/// </summary>
		public static double GetSumOfParentAndChildLengths(this PieSeries series) {
			// A negative Length is clamped to zero, for example Length -5 with ChildrenLength 20
			// gives 20.
			var childSeriesLength = Math.Max(0.0D, series.Length);
			childSeriesLength += series.GetChildLengthIfValid();
			return childSeriesLength;
		}

		/// <summary>
		/// Gets the title path from the PieSeries, or <c>null</c> if there is an error parsing it.
		/// </summary>
		public static PropertyPathResolver GetTitlePathResolverOrNull(this PieSeries pieSeries) {
			return GetPropertyPathResolverOrNull(pieSeries.SliceTitlePath, pieSeries.ItemsSource);
		}

		/// <summary>
		/// Gets the value path from the PieSeries, or <c>null</c> if there is an error parsing it.
		/// </summary>
		public static PropertyPathResolver GetValuePathResolverOrNull(this PieSeries pieSeries) {
			return GetPropertyPathResolverOrNull(pieSeries.SliceValuePath, pieSeries.ItemsSource);
		}

		/// <summary>
		/// Gets whether the PieSeries has a valid child series path and type.
		/// </summary>
		public static bool IsChildPathValid(this PieSeries series) {
			if (series.ItemsSource == null) return false;
			// Validity is judged from the first non-null item and its children only; other items
			// are not checked.
			var dataItem = series.ItemsSource.OfType<object>().FirstOrDefault();
			if (dataItem == null) return false;

			var childrenItems = series.GetChildrenItems(dataItem);
			if (childrenItems == null) return false;

			var childValuePathResolver = GetPropertyPathResolverOrNull(series.ChildSliceValuePath, childrenItems);
			if (childValuePathResolver == null) return false;

			// The child value property must be numeric so that slice sizes can be computed from
			// it.
			return DataTypeHelper.IsNumericType(childValuePathResolver.PropertyType);
		}

		/// <summary>
		/// Used to cache any existing parsers.
		/// </summary>
		private static readonly PropertyPathParser PropertyPathParser = new PropertyPathParser();

	}
}
