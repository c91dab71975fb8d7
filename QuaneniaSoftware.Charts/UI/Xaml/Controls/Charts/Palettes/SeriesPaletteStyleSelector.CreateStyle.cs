using System.Linq;
using QuaneniaSoftware.UI.Xaml.Extensions;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes
{
	public partial class SeriesPaletteStyleSelector
	{
		/// <summary>
		/// Creates a style, based on the default style, that sets the specified brushes and stroke
		/// thickness wherever the default style does not set them itself.
		/// </summary>
		/// <param name="defaultStyle">The default <see cref="Style"/>, or <c>null</c>.</param>
		/// <param name="isMarker">Whether the style is for a <see cref="ChartMarker"/>, which takes its fill through Background and its stroke through BorderBrush.</param>
		/// <param name="isBar">Whether the style is for a bar, which is drawn as a <see cref="Rectangle"/>.</param>
		/// <param name="stroke">The stroke brush, or <c>null</c> to leave it unset.</param>
		/// <param name="strokeThickness">The stroke thickness, or <see cref="PaletteStyleSelectorBase{T}.UnsetStrokeThickness"/> to leave it unset.</param>
		/// <param name="fill">The fill brush, or <c>null</c> to leave it unset.</param>
		/// <returns>The new <see cref="Style"/>; or the default style when nothing is set.</returns>
		private Style CreateStyle(Style defaultStyle, bool isMarker, bool isBar, Brush stroke, double strokeThickness, Brush fill)
		{
			bool hasStrokeThickness = (strokeThickness != UnsetStrokeThickness);
			if ((stroke == null) && !hasStrokeThickness && (fill == null))
				return defaultStyle;

			// A style must target the type of the style it is based on, or a type derived from it.
			var result = new Style((defaultStyle != null && defaultStyle.TargetType != null) ? defaultStyle.TargetType : (isMarker ? typeof(ChartMarker) : (isBar ? typeof(Rectangle) : typeof(Shape))));
			var defaultSetters = (defaultStyle != null) ? (this.GetSettersFromStyle(defaultStyle) ?? Enumerable.Empty<Setter>()) : null;

			// Explicit settings in the default style win over the palette.
			if (stroke != null)
				AddSetterIfUnset(result, defaultStyle, defaultSetters, isMarker ? Control.BorderBrushProperty : Shape.StrokeProperty, stroke);
			if (hasStrokeThickness) {
				if (isMarker)
					AddSetterIfUnset(result, defaultStyle, defaultSetters, Control.BorderThicknessProperty, new Thickness(strokeThickness));
				else
					AddSetterIfUnset(result, defaultStyle, defaultSetters, Shape.StrokeThicknessProperty, strokeThickness);
			}
			if (fill != null)
				AddSetterIfUnset(result, defaultStyle, defaultSetters, isMarker ? Control.BackgroundProperty : Shape.FillProperty, fill);

			if (defaultStyle != null)
				result.BasedOn = defaultStyle;

			return result;
		}

		private static void AddSetterIfUnset(Style style, Style defaultStyle, System.Collections.Generic.IEnumerable<Setter> defaultSetters, DependencyProperty property, object value)
		{
			if ((defaultStyle == null) || !defaultSetters.HasSetter(defaultStyle, property))
				style.Setters.Add(new Setter(property, value));
		}
	}
}
