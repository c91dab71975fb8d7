using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Products.Charts;
using QuaneniaSoftware.UI.Xaml.Extensions;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	/// <summary>
	/// Builds the slices of a pie series from its items source: one slice per item with a positive
	/// value, plus one "Other" slice for the items under the series' other threshold. Child slices
	/// share out the angle of their parent slice.
	/// </summary>
	internal class PieSliceFactory : IPieSliceFactory {

		/// <summary>
		/// The first slice starts at the top of the circle: the point (0, r) lies below the centre,
		/// and 180 degrees turns it to the top. Slices then run clockwise.
		/// </summary>
		internal const double FirstSliceStartAngle = 180D;

		/// <summary>
		/// The items of one slice and their values, read through the series' paths. Only the "Other"
		/// slice holds more than one item.
		/// </summary>
		private sealed class SliceData {
			public readonly List<object> Items = new List<object>();
			public string Title;
			public readonly List<object> Values = new List<object>();
			public double ValueAsDouble;
		}

		/// <summary>
		/// Builds the slices for the data, sharing out <paramref name="totalPercentage"/> of the circle
		/// from <paramref name="startAngle"/> in proportion to the values.
		/// </summary>
		private static List<PieSlice> BuildSlices(IList<SliceData> data, double startAngle, double totalPercentage, PieSliceLabelPosition labelPosition,
			double radius, double holeRadius, Size plotSize, Rect drawingBounds, Brush borderBrush, double borderThickness) {

			var slices = new List<PieSlice>();
			var total = data.Sum(d => d.ValueAsDouble);
			if (total <= 0)
				return slices;

			var angle = startAngle;
			foreach (var sliceData in data) {
				var slice = new PieSlice();
				slice.Percentage = sliceData.ValueAsDouble / total * totalPercentage;
				slice.StartAngle = angle;
				slice.Radius = radius;
				slice.HoleRadius = holeRadius;
				slice.DrawingBounds = drawingBounds;
				slice.Width = plotSize.Width;
				slice.Height = plotSize.Height;
				slice.Title = sliceData.Title;
				slice.LabelPosition = labelPosition;
				slice.BorderBrush = borderBrush;
				slice.BorderThickness = new Thickness(borderThickness);
				foreach (var item in sliceData.Items)
					slice.OriginalItems.Add(item);
				foreach (var value in sliceData.Values)
					slice.Values.Add(value);

				angle = slice.EndAngle;
				slices.Add(slice);
			}
			return slices;
		}

		/// <summary>
		/// Returns the fill colour of a slice: the background its style sets, else its own
		/// background, else transparent.
		/// </summary>
		private static Color GetFillColor(PieSlice pieSlice) {
			Brush brush = null;
			if (pieSlice.Style != null) {
				var setter = pieSlice.Style.GetSetter(Control.BackgroundProperty);
				if (setter != null)
					brush = setter.Value as Brush;
			}
			if (brush == null)
				brush = pieSlice.Background;

			var solidColorBrush = brush as SolidColorBrush;
			return (solidColorBrush != null) ? solidColorBrush.Color : Colors.Transparent;
		}

		/// <summary>
		/// Reads the value and title of each item. Items whose value is not a positive number make no
		/// slice.
		/// </summary>
		private static List<SliceData> GetSliceData(IEnumerable items, PropertyPathResolver valueResolver, PropertyPathResolver titleResolver) {
			var data = new List<SliceData>();
			if (items == null)
				return data;

			foreach (var item in items) {
				var value = (valueResolver != null) ? valueResolver.GetValue(item) : item;
				double valueAsDouble;
				if (!DataTypeHelper.TryConvertTo(value, out valueAsDouble) || double.IsNaN(valueAsDouble) || (valueAsDouble <= 0))
					continue;

				var title = (titleResolver != null) ? titleResolver.GetValue(item) : null;
				var sliceData = new SliceData() { Title = (title != null) ? title.ToString() : null, ValueAsDouble = valueAsDouble };
				sliceData.Items.Add(item);
				sliceData.Values.Add(value);
				data.Add(sliceData);
			}
			return data;
		}

		/// <summary>
		/// Moves the items under the series' other threshold into one "Other" entry at the end. The
		/// threshold is a ratio of the total when <see cref="PieSeries.IsOtherThresholdPercent"/> is
		/// set (0.05 groups items under 5%), else a value.
		/// </summary>
		private static List<SliceData> GroupOtherSliceData(PieSeries pieSeries, List<SliceData> data) {
			var threshold = pieSeries.OtherThreshold;
			if (threshold <= 0)
				return data;

			var total = data.Sum(d => d.ValueAsDouble);
			Func<SliceData, bool> isOther = d => (pieSeries.IsOtherThresholdPercent ? d.ValueAsDouble / total : d.ValueAsDouble) < threshold;

			var others = data.Where(isOther).ToList();
			if (others.Count == 0)
				return data;

			var result = data.Where(d => !isOther(d)).ToList();
			var otherData = new SliceData() { Title = SR.GetString(SRName.UIOtherPieSliceLabel), ValueAsDouble = others.Sum(d => d.ValueAsDouble) };
			foreach (var other in others) {
				otherData.Items.AddRange(other.Items);
				otherData.Values.AddRange(other.Values);
			}
			result.Add(otherData);
			return result;
		}

		/// <summary>
		/// Builds the child slices of one parent slice. They share out the parent's angle in
		/// proportion to their values and are lightened from the parent's fill by the style selector.
		/// </summary>
		public IEnumerable<PieSlice> BuildChildPieSlices(PieSeries pieSeries, double radius, double holeRadius, Size plotSize, Rect drawingBounds, PieSlice parentPieSlice, Brush borderBrush, double borderThickness) {
			if ((parentPieSlice == null) || !pieSeries.IsChildPathValid())
				return Enumerable.Empty<PieSlice>();

			var data = new List<SliceData>();
			foreach (var parentItem in parentPieSlice.OriginalItems) {
				if (parentItem == null)
					continue;
				data.AddRange(GetSliceData(pieSeries.GetChildrenItems(parentItem),
					pieSeries.GetChildValuePathResolverOrNull(parentItem), pieSeries.GetChildTitlePathResolverOrNull(parentItem)));
			}

			var slices = BuildSlices(data, parentPieSlice.StartAngle, parentPieSlice.Percentage, pieSeries.ChildLabelPosition,
				radius, holeRadius, plotSize, drawingBounds, borderBrush, borderThickness);

			var selector = pieSeries.SliceStyleSelector;
			if (selector != null) {
				var parentFill = GetFillColor(parentPieSlice);
				for (int index = 0; index < slices.Count; index++) {
					var style = selector.SelectChildPieSliceStyle(index, slices.Count, parentFill, null);
					if (style != null)
						slices[index].Style = style;
				}
			}
			return slices;
		}

		/// <summary>
		/// Builds the slices of the series, going clockwise around the whole circle from the top.
		/// </summary>
		public IEnumerable<PieSlice> BuildPieSlices(PieSeries pieSeries, double radius, double holeRadius, Size plotSize, Rect drawingBounds, Brush borderBrush, double borderThickness) {
			var data = GetSliceData(pieSeries.ItemsSource, pieSeries.GetValuePathResolverOrNull(), pieSeries.GetTitlePathResolverOrNull());
			data = GroupOtherSliceData(pieSeries, data);

			var slices = BuildSlices(data, FirstSliceStartAngle, 1D, pieSeries.LabelPosition,
				radius, holeRadius, plotSize, drawingBounds, borderBrush, borderThickness);

			var selector = pieSeries.SliceStyleSelector;
			if (selector != null) {
				for (int index = 0; index < slices.Count; index++) {
					var style = selector.SelectPieSliceStyle(index, slices.Count, null);
					if (style != null)
						slices[index].Style = style;
				}
			}
			return slices;
		}
	}
}
