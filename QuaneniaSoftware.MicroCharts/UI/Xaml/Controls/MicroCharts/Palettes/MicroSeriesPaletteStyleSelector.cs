#pragma warning disable 0169, 1587, 1591
namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.InteropServices;
	using global::Windows.Foundation;
	using global::Windows.UI;
	using global::Windows.UI.Xaml;
	using global::Windows.UI.Xaml.Controls;
	using global::Windows.UI.Xaml.Markup;
	using global::Windows.UI.Xaml.Media;
	using global::Windows.UI.Xaml.Shapes;
	using QuaneniaSoftware.UI.Xaml.Extensions;
	using QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives;
	using QuaneniaSoftware.UI.Xaml.Media;
	
	using Orientation = global::Windows.UI.Xaml.Controls.Orientation;
	using Part = global::Windows.UI.Xaml.TemplatePartAttribute;
	using TemplateVisualState = global::Windows.UI.Xaml.TemplateVisualStateAttribute;

	/// <summary>
	/// Provides a style selector for each series that uses the colors in a <see cref="MicroPalette"/>.
	/// </summary>
	[ContentProperty(Name = "Palette")]
	public class MicroSeriesPaletteStyleSelector : MicroSeriesStyleSelector {
	
		// Brush cached members
		private Brush areaBrushCustom = null;
		private MicroSeriesBrushKind areaBrushKind;
		private Color? areaTintColor = null;
		private Brush areaHighBrushCustom = null;
		private MicroSeriesBrushKind areaHighBrushKind;
		/// <summary>
		/// High areas default to a green tint, while the other area brushes start untinted.
		/// </summary>
		private Color? areaHighTintColor = UIColor.FromWebColor("#42cb0c").ToColor();
		private Brush areaLowBrushCustom = null;
		private MicroSeriesBrushKind areaLowBrushKind;
		/// <summary>
		/// Low areas default to a red tint.
		/// </summary>
		private Color? areaLowTintColor = UIColor.FromWebColor("#cb0c0c").ToColor();
		private Brush areaNegativeBrushCustom = null;
		/// <summary>
		/// Negative values default to the complement color so they contrast with positive values.
		/// </summary>
		private MicroSeriesBrushKind areaNegativeBrushKind = MicroSeriesBrushKind.Complement;
		private Color? areaNegativeTintColor = null;
		private Brush lineBrushCustom = null;
		private MicroSeriesBrushKind lineBrushKind;
		private Color? lineTintColor = null;
		private Brush lineNegativeBrushCustom = null;
		private MicroSeriesBrushKind lineNegativeBrushKind = MicroSeriesBrushKind.Complement;
		private Color? lineNegativeTintColor = null;
		private Brush markerBrushCustom = null;
		private MicroSeriesBrushKind markerBrushKind;
		private Color? markerTintColor = null;
		private Brush markerFirstBrushCustom = null;
		/// <summary>
		/// First and last markers default to the lighter variant of the palette color.
		/// </summary>
		private MicroSeriesBrushKind markerFirstBrushKind = MicroSeriesBrushKind.Light;
		private Color? markerFirstTintColor = null;
		private Brush markerHighBrushCustom = null;
		private MicroSeriesBrushKind markerHighBrushKind;
		private Color? markerHighTintColor = UIColor.FromWebColor("#42cb0c").ToColor();
		private Brush markerLastBrushCustom = null;
		private MicroSeriesBrushKind markerLastBrushKind = MicroSeriesBrushKind.Light;
		private Color? markerLastTintColor = null;
		private Brush markerLowBrushCustom = null;
		private MicroSeriesBrushKind markerLowBrushKind;
		private Color? markerLowTintColor = UIColor.FromWebColor("#cb0c0c").ToColor();
		private Brush markerNegativeBrushCustom = null;
		private MicroSeriesBrushKind markerNegativeBrushKind = MicroSeriesBrushKind.Complement;
		private Color? markerNegativeTintColor = null;
		/// <summary>
		/// One entry per palette color, created lazily and set to null whenever any styling input
		/// changes.
		/// </summary>
		private PaletteData[] paletteDatas = null;
		private MicroPalette palette = null;
		
		/// <summary>
		/// Setters read from default styles are kept here so repeated style requests avoid fetching
		/// them again.
		/// </summary>
		private readonly IStyleSettersCache styleSettersCache = new StyleSettersCache();
		
		/// <summary>
		/// Initializes a new instance of the <see cref="MicroSeriesPaletteStyleSelector"/> class.
		/// </summary>
		public MicroSeriesPaletteStyleSelector() : this(null) {
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="MicroSeriesPaletteStyleSelector"/> class.
		/// </summary>
		/// <param name="palette">The <see cref="MicroPalette"/> to use for styling.</param>
		public MicroSeriesPaletteStyleSelector(MicroPalette palette) {
	
			// Initialize default palette
			this.Palette = palette ?? new MicroPalette();
		
		}
		
		/// <summary>
		/// Creates a new <see cref="Brush"/> instance.
		/// </summary>
		/// <param name="baseColor">The base color.</param>
		/// <param name="kind">The <see cref="MicroSeriesBrushKind"/>.</param>
		/// <param name="tintColor">An optional tint color.</param>
		/// <param name="orientation">The logical orientation.</param>
		/// <returns>
		/// A <see cref="Brush"/> instance.
		/// </returns>
		private static Brush CreateBrush(UIColor baseColor, MicroSeriesBrushKind kind, Color? tintColor, Orientation orientation) {
			
			// Check brush kind
			switch (kind) {
			
				// Handle gradient brush kinds
				case MicroSeriesBrushKind.DarkToLightGradient:
				case MicroSeriesBrushKind.LightToDarkGradient:
				case MicroSeriesBrushKind.ComplementDarkToLightGradient:
				case MicroSeriesBrushKind.ComplementLightToDarkGradient:

					// Initialize colors
					UIColor startColor;
					UIColor endColor;
					// Complement gradient kinds start from the complement of the base color; the
					// others start from the base color itself.
					switch (kind) {
						case MicroSeriesBrushKind.DarkToLightGradient:
						case MicroSeriesBrushKind.LightToDarkGradient:
							startColor = baseColor;
							endColor = baseColor;
							break;
						default:
							startColor = UIColor.FromColorComplement(baseColor.ToColor());
							endColor = UIColor.FromColorComplement(baseColor.ToColor());
							break;
					}

					// Create color modifications
					switch (kind) {
						// Dark-to-light kinds darken the start stop and lighten the end stop by
						// 0.2; the other gradient kinds do the reverse.
						case MicroSeriesBrushKind.DarkToLightGradient:
						case MicroSeriesBrushKind.ComplementDarkToLightGradient:
							startColor.Darken(0.2);
							endColor.Lighten(0.2);
							break;
						default:
							startColor.Lighten(0.2);
							endColor.Darken(0.2);
							break;
					}

					// Create the tint modifications
					if (tintColor.HasValue) {
						// A tint is applied after lightening or darkening, so it scales colors
						// that have already been adjusted.
						startColor.Tint(tintColor.Value);
						endColor.Tint(tintColor.Value);
					}

					// Create the result
					var gradientBrush = new LinearGradientBrush {
						StartPoint = new Point(0, 0),
						EndPoint = (orientation == Orientation.Horizontal) ? new Point(0, 1) : new Point(1, 0),
					};
					// The end point gives a top to bottom gradient for horizontal series and a
					// left to right one for vertical series.
					gradientBrush.GradientStops.Add(new GradientStop { Offset = 0, Color = startColor.ToColor() });
					gradientBrush.GradientStops.Add(new GradientStop { Offset = 1, Color = endColor.ToColor() });
					return gradientBrush;

				// Handle standard brush kinds
				default:
					
					// Initialize color
					UIColor color;
					// Any kind not listed here, including Default, Dark, Light and
					// SemiTransparent, starts from the base color.
					switch (kind) {
						case MicroSeriesBrushKind.Complement:
						case MicroSeriesBrushKind.ComplementDark:
						case MicroSeriesBrushKind.ComplementLight:
						case MicroSeriesBrushKind.ComplementSemiTransparent:
							color = UIColor.FromColorComplement(baseColor.ToColor());
							break;
						default:
							color = baseColor;
							break;
					}

					// Create color modifications
					switch (kind) {
						case MicroSeriesBrushKind.Dark:
						case MicroSeriesBrushKind.ComplementDark:
							color.Darken(0.2);
							break;
						case MicroSeriesBrushKind.Light:
						case MicroSeriesBrushKind.ComplementLight:
							color.Lighten(0.2);
							break;
						case MicroSeriesBrushKind.SemiTransparent:
						case MicroSeriesBrushKind.ComplementSemiTransparent:
							// Halving alpha makes the brush half transparent; for example an alpha
							// of 255 becomes 127 through integer division.
							color.A /= 2;
							break;
					}

					// Create the tint modifications
					if (tintColor.HasValue) {
						// The tint is applied after the dark, light or alpha change, in the same
						// order as for gradients.
						color.Tint(tintColor.Value);
					}
					
					// Create the result
					return new SolidColorBrush(color.ToColor());

			}
		}

		/// <summary>
		/// Creates a new <see cref="Style"/> instance.
		/// </summary>
		/// <param name="defaultStyle">The default style whose setters should be maintained if they have not been overridden.</param>
		/// <param name="isForMarker">Indicates if the style returned is for a marker based on the <see cref="Shape"/> type.</param>
		/// <param name="stroke">The stroke brush.</param>
		/// <param name="strokeThickness">The stroke thickness.</param>
		/// <param name="fill">The fill brush where <c>null</c> indicates the current fill brush has not been overridden.</param>
		/// <returns>
		/// A <see cref="Style"/> instance or the default style if nothing is overridden.
		/// </returns>
		private Style CreateStyle(Style defaultStyle, bool isForMarker, Brush stroke, Double? strokeThickness, Brush fill) {
			// When nothing is overridden the default style is returned unchanged, so no new style
			// object is created.
			if ((stroke == null) && (strokeThickness == null) && (fill == null)) return defaultStyle;
			
			// Initialize the style with the target type
			var result = new Style { TargetType = (isForMarker ? typeof(MicroChartMarker) : typeof(Shape)) };
		
			// Get defaults for checking existing setters
			var defaultSetters = GetSettersFromStyle(defaultStyle);
		
			// Add the style setter for stroke
			if (stroke != null) {
				// Markers are controls, so their stroke maps to BorderBrush, while other parts are
				// shapes using Stroke.
				var property = (isForMarker ? Control.BorderBrushProperty : Shape.StrokeProperty);
				// A setter is added only when the default style does not already set this
				// property, so explicit settings in the default style win over palette colors.
				if ((defaultStyle == null) || (!StyleExtensions.HasSetter(defaultSetters, defaultStyle, property))) result.Setters.Add(new Setter(property, stroke));
			}
		
			// Add the style setter for stroke thickness
			if (strokeThickness != null) {
				// Markers get BorderThickness and shapes get StrokeThickness; the marker selectors
				// pass zero, which removes marker borders unless the default style sets one.
				if (isForMarker) {
					var property = Control.BorderThicknessProperty;
					if ((defaultStyle == null) || (!StyleExtensions.HasSetter(defaultSetters, defaultStyle, property))) result.Setters.Add(new Setter(property, strokeThickness.Value));
				}
				else {
					var property = Shape.StrokeThicknessProperty;
					if ((defaultStyle == null) || (!StyleExtensions.HasSetter(defaultSetters, defaultStyle, property))) result.Setters.Add(new Setter(property, strokeThickness.Value));
				}
			}
		
			// Add the style setter for fill
			if (fill != null) {
				// Markers take the fill through Background, shapes through Fill.
				var property = (isForMarker ? Control.BackgroundProperty : Shape.FillProperty);
				// Unlike stroke, the fill check walks the setters directly and skips null entries;
				// setters that could not be read are treated as having no fill setter.
				if ((defaultStyle == null) || (defaultSetters == null) || (defaultSetters.All(o => (o == null) || (o.Property != property)))) result.Setters.Add(new Setter(property, fill));
			}
		
			// Base the style on the default style so that its settings apply where not overridden
			if (defaultStyle != null) result.BasedOn = defaultStyle;
		
			// Return the style
			return result;
		}
		
		/// <summary>
		/// Returns the appropriate <see cref="Brush"/> based on whether the series is horizontal or vertical.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to use.</param>
		/// <param name="paletteData">The <see cref="PaletteData"/> to get the appropriate brush from.</param>
		/// <returns>
		/// A <see cref="Brush"/> instance.
		/// </returns>
		private Brush GetAreaBrush(MicroSeriesBase series, PaletteData paletteData) {
			if (series.LogicalOrientation == Orientation.Horizontal) {
				// Area brushes are cached separately per orientation because gradient kinds run in
				// a different direction for horizontal and vertical series. A custom brush, when
				// set, is used as is and bypasses the brush kind and tint.
				if (paletteData.AreaHorizontalBrush == null) paletteData.AreaHorizontalBrush = areaBrushCustom ?? CreateBrush(paletteData.Color, areaBrushKind, areaTintColor, series.LogicalOrientation);
				return paletteData.AreaHorizontalBrush;
			}
			else {
				// The vertical cache is filled the same way, with a gradient running left to
				// right.
				if (paletteData.AreaVerticalBrush == null) paletteData.AreaVerticalBrush = areaBrushCustom ?? CreateBrush(paletteData.Color, areaBrushKind, areaTintColor, series.LogicalOrientation);
				return paletteData.AreaVerticalBrush;
			}
		}
		
		/// <summary>
		/// Returns the appropriate "high" value region <see cref="Brush"/> based on whether the series is
		/// horizontal or vertical.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to use.</param>
		/// <param name="paletteData">The <see cref="PaletteData"/> to get the appropriate brush from.</param>
		/// <returns>
		/// A <see cref="Brush"/> instance.
		/// </returns>
		private Brush GetAreaHighBrush(MicroSeriesBase series, PaletteData paletteData) {
			if (series.LogicalOrientation == Orientation.Horizontal) {
				// The high area brush is cached per orientation for the same gradient reason.
				if (paletteData.AreaHighHorizontalBrush == null) paletteData.AreaHighHorizontalBrush = areaHighBrushCustom ?? CreateBrush(paletteData.Color, areaHighBrushKind, areaHighTintColor, series.LogicalOrientation);
				return paletteData.AreaHighHorizontalBrush;
			}
			else {
				if (paletteData.AreaHighVerticalBrush == null) paletteData.AreaHighVerticalBrush = areaHighBrushCustom ?? CreateBrush(paletteData.Color, areaHighBrushKind, areaHighTintColor, series.LogicalOrientation);
				return paletteData.AreaHighVerticalBrush;
			}
		}
		
		/// <summary>
		/// Returns the appropriate "low" value region <see cref="Brush"/> based on whether the series is
		/// horizontal or vertical.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to use.</param>
		/// <param name="paletteData">The <see cref="PaletteData"/> to get the appropriate brush from.</param>
		/// <returns>
		/// A <see cref="Brush"/> instance.
		/// </returns>
		private Brush GetAreaLowBrush(MicroSeriesBase series, PaletteData paletteData) {
			if (series.LogicalOrientation == Orientation.Horizontal) {
				// The low area brush is cached per orientation for the same gradient reason.
				if (paletteData.AreaLowHorizontalBrush == null) paletteData.AreaLowHorizontalBrush = areaLowBrushCustom ?? CreateBrush(paletteData.Color, areaLowBrushKind, areaLowTintColor, series.LogicalOrientation);
				return paletteData.AreaLowHorizontalBrush;
			}
			else {
				if (paletteData.AreaLowVerticalBrush == null) paletteData.AreaLowVerticalBrush = areaLowBrushCustom ?? CreateBrush(paletteData.Color, areaLowBrushKind, areaLowTintColor, series.LogicalOrientation);
				return paletteData.AreaLowVerticalBrush;
			}
		}
		
		/// <summary>
		/// Returns the appropriate "negative" value region <see cref="Brush"/> based on whether the series is
		/// horizontal or vertical.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to use.</param>
		/// <param name="paletteData">The <see cref="PaletteData"/> to get the appropriate brush from.</param>
		/// <returns>
		/// A <see cref="Brush"/> instance.
		/// </returns>
		private Brush GetAreaNegativeBrush(MicroSeriesBase series, PaletteData paletteData) {
			if (series.LogicalOrientation == Orientation.Horizontal) {
				// The negative area brush is cached per orientation for the same gradient reason.
				if (paletteData.AreaNegativeHorizontalBrush == null) paletteData.AreaNegativeHorizontalBrush = areaNegativeBrushCustom ?? CreateBrush(paletteData.Color, areaNegativeBrushKind, areaNegativeTintColor, series.LogicalOrientation);
				return paletteData.AreaNegativeHorizontalBrush;
			}
			else {
				if (paletteData.AreaNegativeVerticalBrush == null) paletteData.AreaNegativeVerticalBrush = areaNegativeBrushCustom ?? CreateBrush(paletteData.Color, areaNegativeBrushKind, areaNegativeTintColor, series.LogicalOrientation);
				return paletteData.AreaNegativeVerticalBrush;
			}
		}
		
		/// <summary>
		/// Returns the appropriate <see cref="Brush"/> based on whether the series is horizontal or vertical.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to use.</param>
		/// <param name="paletteData">The <see cref="PaletteData"/> to get the appropriate brush from.</param>
		/// <returns>
		/// A <see cref="Brush"/> instance.
		/// </returns>
		private static Brush GetLegendBrush(MicroSeriesBase series, PaletteData paletteData) {
			// The legend brush always uses the plain palette color, with no kind, tint or custom
			// brush, so the legend matches the series base color.
			if (paletteData.LegendBrush == null) paletteData.LegendBrush = CreateBrush(paletteData.Color, MicroSeriesBrushKind.Default, null, series.LogicalOrientation);
			return paletteData.LegendBrush;
		}
		
		/// <summary>
		/// Returns the appropriate <see cref="Brush"/> based on whether the series is horizontal or vertical.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to use.</param>
		/// <param name="paletteData">The <see cref="PaletteData"/> to get the appropriate brush from.</param>
		/// <returns>
		/// A <see cref="Brush"/> instance.
		/// </returns>
		private Brush GetLineBrush(MicroSeriesBase series, PaletteData paletteData) {
			// Line brushes are cached once regardless of orientation; a gradient line kind keeps
			// the direction of whichever series created it first.
			if (paletteData.LineBrush == null) paletteData.LineBrush = lineBrushCustom ?? CreateBrush(paletteData.Color, lineBrushKind, lineTintColor, series.LogicalOrientation);
			return paletteData.LineBrush;
		}
		
		/// <summary>
		/// Returns the appropriate <see cref="Brush"/> based on whether the series is horizontal or vertical.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to use.</param>
		/// <param name="paletteData">The <see cref="PaletteData"/> to get the appropriate brush from.</param>
		/// <returns>
		/// A <see cref="Brush"/> instance.
		/// </returns>
		private Brush GetLineNegativeBrush(MicroSeriesBase series, PaletteData paletteData) {
			// Same single cache as the line brush, so orientation only matters on first creation.
			if (paletteData.LineNegativeBrush == null) paletteData.LineNegativeBrush = lineNegativeBrushCustom ?? CreateBrush(paletteData.Color, lineNegativeBrushKind, lineNegativeTintColor, series.LogicalOrientation);
			return paletteData.LineNegativeBrush;
		}
		
		/// <summary>
		/// Returns the appropriate <see cref="Brush"/> based on whether the series is horizontal or vertical.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to use.</param>
		/// <param name="paletteData">The <see cref="PaletteData"/> to get the appropriate brush from.</param>
		/// <returns>
		/// A <see cref="Brush"/> instance.
		/// </returns>
		private Brush GetMarkerBrush(MicroSeriesBase series, PaletteData paletteData) {
			// Marker brushes share one cache per palette entry whatever the orientation.
			if (paletteData.MarkerBrush == null) paletteData.MarkerBrush = markerBrushCustom ?? CreateBrush(paletteData.Color, markerBrushKind, markerTintColor, series.LogicalOrientation);
			return paletteData.MarkerBrush;
		}
		
		/// <summary>
		/// Returns the appropriate <see cref="Brush"/> based on whether the series is horizontal or vertical.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to use.</param>
		/// <param name="paletteData">The <see cref="PaletteData"/> to get the appropriate brush from.</param>
		/// <returns>
		/// A <see cref="Brush"/> instance.
		/// </returns>
		private Brush GetMarkerFirstBrush(MicroSeriesBase series, PaletteData paletteData) {
			// The first marker defaults to the Light kind so it stands out from ordinary markers.
			if (paletteData.MarkerFirstBrush == null) paletteData.MarkerFirstBrush = markerFirstBrushCustom ?? CreateBrush(paletteData.Color, markerFirstBrushKind, markerFirstTintColor, series.LogicalOrientation);
			return paletteData.MarkerFirstBrush;
		}
		
		/// <summary>
		/// Returns the appropriate <see cref="Brush"/> based on whether the series is horizontal or vertical.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to use.</param>
		/// <param name="paletteData">The <see cref="PaletteData"/> to get the appropriate brush from.</param>
		/// <returns>
		/// A <see cref="Brush"/> instance.
		/// </returns>
		private Brush GetMarkerHighBrush(MicroSeriesBase series, PaletteData paletteData) {
			// High markers default to a green tint set in the field initializer.
			if (paletteData.MarkerHighBrush == null) paletteData.MarkerHighBrush = markerHighBrushCustom ?? CreateBrush(paletteData.Color, markerHighBrushKind, markerHighTintColor, series.LogicalOrientation);
			return paletteData.MarkerHighBrush;
		}
		
		/// <summary>
		/// Returns the appropriate <see cref="Brush"/> based on whether the series is horizontal or vertical.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to use.</param>
		/// <param name="paletteData">The <see cref="PaletteData"/> to get the appropriate brush from.</param>
		/// <returns>
		/// A <see cref="Brush"/> instance.
		/// </returns>
		private Brush GetMarkerLastBrush(MicroSeriesBase series, PaletteData paletteData) {
			// The last marker defaults to the Light kind, matching the first marker.
			if (paletteData.MarkerLastBrush == null) paletteData.MarkerLastBrush = markerLastBrushCustom ?? CreateBrush(paletteData.Color, markerLastBrushKind, markerLastTintColor, series.LogicalOrientation);
			return paletteData.MarkerLastBrush;
		}
		
		/// <summary>
		/// Returns the appropriate <see cref="Brush"/> based on whether the series is horizontal or vertical.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to use.</param>
		/// <param name="paletteData">The <see cref="PaletteData"/> to get the appropriate brush from.</param>
		/// <returns>
		/// A <see cref="Brush"/> instance.
		/// </returns>
		private Brush GetMarkerLowBrush(MicroSeriesBase series, PaletteData paletteData) {
			// Low markers default to a red tint set in the field initializer.
			if (paletteData.MarkerLowBrush == null) paletteData.MarkerLowBrush = markerLowBrushCustom ?? CreateBrush(paletteData.Color, markerLowBrushKind, markerLowTintColor, series.LogicalOrientation);
			return paletteData.MarkerLowBrush;
		}
		
		/// <summary>
		/// Returns the appropriate <see cref="Brush"/> based on whether the series is horizontal or vertical.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to use.</param>
		/// <param name="paletteData">The <see cref="PaletteData"/> to get the appropriate brush from.</param>
		/// <returns>
		/// A <see cref="Brush"/> instance.
		/// </returns>
		private Brush GetMarkerNegativeBrush(MicroSeriesBase series, PaletteData paletteData) {
			// Negative markers default to the complement of the palette color.
			if (paletteData.MarkerNegativeBrush == null) paletteData.MarkerNegativeBrush = markerNegativeBrushCustom ?? CreateBrush(paletteData.Color, markerNegativeBrushKind, markerNegativeTintColor, series.LogicalOrientation);
			return paletteData.MarkerNegativeBrush;
		}
		
		/// <summary>
		/// Return the <see cref="PaletteData"/> for the specified series.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to use.</param>
		/// <returns>
		/// A <see cref="PaletteData"/> instance.
		/// </returns>
		private PaletteData GetPaletteData(MicroSeriesBase series) {
			// Palette data is rebuilt lazily here after any setter or palette change cleared it,
			// so brushes always reflect current settings.
			InitializePaletteData();
			// A negative series index is clamped to zero so the modulo below never yields a
			// negative array index.
			var iLoopIndex = Math.Max(0, series.Index);
			// Series beyond the palette length wrap around, so series 5 with 4 palette colors
			// reuses the second color.
			var paletteIndex = (iLoopIndex % paletteDatas.Length);
			if (palette.ColorSelectionHint == MicroColorSelectionHint.UniformDistribution) {
				var seriesCount = series.SeriesCount;
				// With UniformDistribution and fewer series than base colors, series are spread
				// across the whole base color range instead of taking consecutive colors. Example:
				// 3 series and 10 base colors give indexes 0, 4 and 9 (index / 2 * 9, truncated).
				// The index comes from BaseColors.Count, not from the length of paletteDatas, so
				// it assumes the built palette data holds at least as many entries as there are
				// base colors.
				if (seriesCount < palette.BaseColors.Count) paletteIndex = (int)(((double)iLoopIndex / Math.Max(1, seriesCount - 1)) * (Math.Max(1, palette.BaseColors.Count - 1)));
			}
			return paletteDatas[paletteIndex];
		}
		
		private IEnumerable<Setter> GetSettersFromStyle(Style defaultStyle) {
			IEnumerable<Setter> settersEnumerable = null;
			// Reading setters from a style can raise a COMException in Windows Runtime XAML; the
			// failure is swallowed and null returned, which callers must tolerate.
			try {
				if (defaultStyle != null) settersEnumerable = styleSettersCache.GetStyleSetters(defaultStyle);
			}
			catch (COMException) {}
			return settersEnumerable;
		}
		
		/// <summary>
		/// Initializes the palette data.
		/// </summary>
		private void InitializePaletteData() {
			if (this.paletteDatas == null) {
				var colors = this.Palette.Colors.ToArray();
				// An empty palette falls back to a single blue entry, which keeps paletteDatas
				// non-empty so the modulo in GetPaletteData never divides by zero.
				if (colors.Length == 0) colors = new[] { Colors.Blue };
				// Each entry starts with no brushes; the Get*Brush methods fill them on first use
				// and keep them until the next invalidation.
				this.paletteDatas = colors.Select(c => new PaletteData { Color = UIColor.FromColor(c) }).ToArray();
			}
		}
		
		/// <summary>
		/// Invalidates the palette data.
		/// </summary>
		private void InvalidatePaletteData() {
			// Dropping the whole array discards every cached brush, so any brush kind, tint or
			// custom brush change takes effect on the next style request.
			paletteDatas = null;
		}
		
		/// <summary>
		///	Called when the palette has changed.
		/// </summary>
		private void OnPaletteChanged(object sender, EventArgs e) {
			// A change inside the palette, such as its colors, must rebuild the per-series brushes
			// just like replacing the palette does.
			InvalidatePaletteData();
		}
		
		/// <summary>
		/// Gets or sets a custom brush to use in the "area" region.
		/// </summary>
		/// <value>The "area" region brush.</value>
		public Brush AreaBrushCustom {
			get {
				return this.areaBrushCustom;
			}
			set {
				// Each setter returns early on an unchanged value so cached brushes are not thrown
				// away needlessly.
				if (this.areaBrushCustom == value) return;
				this.areaBrushCustom = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="MicroSeriesBrushKind"/> to create "area" custom brushes based on palette colors.
		/// </summary>
		/// <value>A <see cref="MicroSeriesBrushKind"/> value.</value>
		public MicroSeriesBrushKind AreaBrushKind {
			get {
				return this.areaBrushKind;
			}
			set {
				if (this.areaBrushKind == value) return;
				this.areaBrushKind = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets the tint color multiplied with custom brushes created in the "area" region using palette colors.
		/// </summary>
		/// <value>A <see cref="Color"/> to multiply against a custom brush or <c>null</c> to not tint the brush.</value>
		public Color? AreaTintColor {
			get {
				return this.areaTintColor;
			}
			set {
				if (this.areaTintColor == value) return;
				this.areaTintColor = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets a custom brush to use in the "high" value region of the "area" region.
		/// </summary>
		/// <value>The "high" value region brush.</value>
		public Brush AreaHighBrushCustom {
			get {
				return this.areaHighBrushCustom;
			}
			set {
				if (this.areaHighBrushCustom == value) return;
				this.areaHighBrushCustom = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="MicroSeriesBrushKind"/> to create "high" value region custom brushes based on palette colors.
		/// </summary>
		/// <value>A <see cref="MicroSeriesBrushKind"/> value.</value>
		public MicroSeriesBrushKind AreaHighBrushKind {
			get {
				return this.areaHighBrushKind;
			}
			set {
				if (this.areaHighBrushKind == value) return;
				this.areaHighBrushKind = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets the tint color multiplied with custom brushes created in the "high" value region of the "area" region using palette colors.
		/// </summary>
		/// <value>A <see cref="Color"/> to multiply against a custom brush or <c>null</c> to not tint the brush.</value>
		public Color? AreaHighTintColor {
			get {
				return this.areaHighTintColor;
			}
			set {
				if (this.areaHighTintColor == value) return;
				this.areaHighTintColor = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets a custom brush to use in the "low" value region of the "area" region.
		/// </summary>
		/// <value>The "low" value region brush.</value>
		public Brush AreaLowBrushCustom {
			get {
				return this.areaLowBrushCustom;
			}
			set {
				if (this.areaLowBrushCustom == value) return;
				this.areaLowBrushCustom = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="MicroSeriesBrushKind"/> to create "low" value region custom brushes based on palette colors.
		/// </summary>
		/// <value>A <see cref="MicroSeriesBrushKind"/> value.</value>
		public MicroSeriesBrushKind AreaLowBrushKind {
			get {
				return this.areaLowBrushKind;
			}
			set {
				if (this.areaLowBrushKind == value) return;
				this.areaLowBrushKind = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets the tint color multiplied with custom brushes created in the "low" value region of the "area" region using palette colors.
		/// </summary>
		/// <value>A <see cref="Color"/> to multiply against a custom brush or <c>null</c> to not tint the brush.</value>
		public Color? AreaLowTintColor {
			get {
				return this.areaLowTintColor;
			}
			set {
				if (this.areaLowTintColor == value) return;
				this.areaLowTintColor = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets a custom brush to use in the "negative" region of the "area" region.
		/// </summary>
		/// <value>The "negative" value region brush.</value>
		public Brush AreaNegativeBrushCustom {
			get {
				return this.areaNegativeBrushCustom;
			}
			set {
				if (this.areaNegativeBrushCustom == value) return;
				this.areaNegativeBrushCustom = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="MicroSeriesBrushKind"/> to create "negative" region custom brushes based on palette colors.
		/// </summary>
		/// <value>A <see cref="MicroSeriesBrushKind"/> value.</value>
		public MicroSeriesBrushKind AreaNegativeBrushKind {
			get {
				return this.areaNegativeBrushKind;
			}
			set {
				if (this.areaNegativeBrushKind == value) return;
				this.areaNegativeBrushKind = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets the tint color multiplied with custom brushes created in the "negative" region of the "area" region using palette colors.
		/// </summary>
		/// <value>A <see cref="Color"/> to multiply against a custom brush or <c>null</c> to not tint the brush.</value>
		public Color? AreaNegativeTintColor {
			get {
				return this.areaNegativeTintColor;
			}
			set {
				if (this.areaNegativeTintColor == value) return;
				this.areaNegativeTintColor = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets a custom brush to use in the "line" region.
		/// </summary>
		/// <value>The "line" region brush.</value>
		public Brush LineBrushCustom {
			get {
				return this.lineBrushCustom;
			}
			set {
				if (this.lineBrushCustom == value) return;
				this.lineBrushCustom = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="MicroSeriesBrushKind"/> to create "line" custom brushes based on palette colors.
		/// </summary>
		/// <value>A <see cref="MicroSeriesBrushKind"/> value.</value>
		public MicroSeriesBrushKind LineBrushKind {
			get {
				return this.lineBrushKind;
			}
			set {
				if (this.lineBrushKind == value) return;
				this.lineBrushKind = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets the tint color multiplied with custom brushes created in the "line" region using palette colors.
		/// </summary>
		/// <value>A <see cref="Color"/> to multiply against a custom brush or <c>null</c> to not tint the brush.</value>
		public Color? LineTintColor {
			get {
				return this.lineTintColor;
			}
			set {
				if (this.lineTintColor == value) return;
				this.lineTintColor = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets a custom brush to use in the "line" region.
		/// </summary>
		/// <value>The "line" region brush.</value>
		public Brush LineNegativeBrushCustom {
			get {
				return this.lineNegativeBrushCustom;
			}
			set {
				if (this.lineNegativeBrushCustom == value) return;
				this.lineNegativeBrushCustom = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="MicroSeriesBrushKind"/> to create "line" custom brushes based on palette colors.
		/// </summary>
		/// <value>A <see cref="MicroSeriesBrushKind"/> value.</value>
		public MicroSeriesBrushKind LineNegativeBrushKind {
			get {
				return this.lineNegativeBrushKind;
			}
			set {
				if (this.lineNegativeBrushKind == value) return;
				this.lineNegativeBrushKind = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets the tint color multiplied with custom brushes created in the "line" region using palette colors.
		/// </summary>
		/// <value>A <see cref="Color"/> to multiply against a custom brush or <c>null</c> to not tint the brush.</value>
		public Color? LineNegativeTintColor {
			get {
				return this.lineNegativeTintColor;
			}
			set {
				if (this.lineNegativeTintColor == value) return;
				this.lineNegativeTintColor = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets a custom brush to use in the "marker" region.
		/// </summary>
		/// <value>The "marker" region brush.</value>
		public Brush MarkerBrushCustom {
			get {
				return this.markerBrushCustom;
			}
			set {
				if (this.markerBrushCustom == value) return;
				this.markerBrushCustom = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="MicroSeriesBrushKind"/> to create "marker" custom brushes based on palette colors.
		/// </summary>
		/// <value>A <see cref="MicroSeriesBrushKind"/> value.</value>
		public MicroSeriesBrushKind MarkerBrushKind {
			get {
				return this.markerBrushKind;
			}
			set {
				if (this.markerBrushKind == value) return;
				this.markerBrushKind = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets the tint color multiplied with custom brushes created in the "marker" region using palette colors.
		/// </summary>
		/// <value>A <see cref="Color"/> to multiply against a custom brush or <c>null</c> to not tint the brush.</value>
		public Color? MarkerTintColor {
			get {
				return this.markerTintColor;
			}
			set {
				if (this.markerTintColor == value) return;
				this.markerTintColor = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets a custom brush to use in the "marker" region.
		/// </summary>
		/// <value>The "marker" region brush.</value>
		public Brush MarkerFirstBrushCustom {
			get {
				return this.markerFirstBrushCustom;
			}
			set {
				if (this.markerFirstBrushCustom == value) return;
				this.markerFirstBrushCustom = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="MicroSeriesBrushKind"/> to create "marker" custom brushes based on palette colors.
		/// </summary>
		/// <value>A <see cref="MicroSeriesBrushKind"/> value.</value>
		public MicroSeriesBrushKind MarkerFirstBrushKind {
			get {
				return this.markerFirstBrushKind;
			}
			set {
				if (this.markerFirstBrushKind == value) return;
				this.markerFirstBrushKind = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets the tint color multiplied with custom brushes created in the "marker" region using palette colors.
		/// </summary>
		/// <value>A <see cref="Color"/> to multiply against a custom brush or <c>null</c> to not tint the brush.</value>
		public Color? MarkerFirstTintColor {
			get {
				return this.markerFirstTintColor;
			}
			set {
				if (this.markerFirstTintColor == value) return;
				this.markerFirstTintColor = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets a custom brush to use in the "marker" region.
		/// </summary>
		/// <value>The "marker" region brush.</value>
		public Brush MarkerHighBrushCustom {
			get {
				return this.markerHighBrushCustom;
			}
			set {
				if (this.markerHighBrushCustom == value) return;
				this.markerHighBrushCustom = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="MicroSeriesBrushKind"/> to create "marker" custom brushes based on palette colors.
		/// </summary>
		/// <value>A <see cref="MicroSeriesBrushKind"/> value.</value>
		public MicroSeriesBrushKind MarkerHighBrushKind {
			get {
				return this.markerHighBrushKind;
			}
			set {
				if (this.markerHighBrushKind == value) return;
				this.markerHighBrushKind = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets the tint color multiplied with custom brushes created in the "marker" region using palette colors.
		/// </summary>
		/// <value>A <see cref="Color"/> to multiply against a custom brush or <c>null</c> to not tint the brush.</value>
		public Color? MarkerHighTintColor {
			get {
				return this.markerHighTintColor;
			}
			set {
				if (this.markerHighTintColor == value) return;
				this.markerHighTintColor = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets a custom brush to use in the "marker" region.
		/// </summary>
		/// <value>The "marker" region brush.</value>
		public Brush MarkerLastBrushCustom {
			get {
				return this.markerLastBrushCustom;
			}
			set {
				if (this.markerLastBrushCustom == value) return;
				this.markerLastBrushCustom = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="MicroSeriesBrushKind"/> to create "marker" custom brushes based on palette colors.
		/// </summary>
		/// <value>A <see cref="MicroSeriesBrushKind"/> value.</value>
		public MicroSeriesBrushKind MarkerLastBrushKind {
			get {
				return this.markerLastBrushKind;
			}
			set {
				if (this.markerLastBrushKind == value) return;
				this.markerLastBrushKind = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets the tint color multiplied with custom brushes created in the "marker" region using palette colors.
		/// </summary>
		/// <value>A <see cref="Color"/> to multiply against a custom brush or <c>null</c> to not tint the brush.</value>
		public Color? MarkerLastTintColor {
			get {
				return this.markerLastTintColor;
			}
			set {
				if (this.markerLastTintColor == value) return;
				this.markerLastTintColor = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets a custom brush to use in the "marker" region.
		/// </summary>
		/// <value>The "marker" region brush.</value>
		public Brush MarkerLowBrushCustom {
			get {
				return this.markerLowBrushCustom;
			}
			set {
				if (this.markerLowBrushCustom == value) return;
				this.markerLowBrushCustom = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="MicroSeriesBrushKind"/> to create "marker" custom brushes based on palette colors.
		/// </summary>
		/// <value>A <see cref="MicroSeriesBrushKind"/> value.</value>
		public MicroSeriesBrushKind MarkerLowBrushKind {
			get {
				return this.markerLowBrushKind;
			}
			set {
				if (this.markerLowBrushKind == value) return;
				this.markerLowBrushKind = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets the tint color multiplied with custom brushes created in the "marker" region using palette colors.
		/// </summary>
		/// <value>A <see cref="Color"/> to multiply against a custom brush or <c>null</c> to not tint the brush.</value>
		public Color? MarkerLowTintColor {
			get {
				return this.markerLowTintColor;
			}
			set {
				if (this.markerLowTintColor == value) return;
				this.markerLowTintColor = value;
				InvalidatePaletteData();
			}
		}

		/// <summary>
		/// Gets or sets a custom brush to use in the "marker" region.
		/// </summary>
		/// <value>The "marker" region brush.</value>
		public Brush MarkerNegativeBrushCustom {
			get {
				return this.markerNegativeBrushCustom;
			}
			set {
				if (this.markerNegativeBrushCustom == value) return;
				this.markerNegativeBrushCustom = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="MicroSeriesBrushKind"/> to create "marker" custom brushes based on palette colors.
		/// </summary>
		/// <value>A <see cref="MicroSeriesBrushKind"/> value.</value>
		public MicroSeriesBrushKind MarkerNegativeBrushKind {
			get {
				return this.markerNegativeBrushKind;
			}
			set {
				if (this.markerNegativeBrushKind == value) return;
				this.markerNegativeBrushKind = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets the tint color multiplied with custom brushes created in the "marker" region using palette colors.
		/// </summary>
		/// <value>A <see cref="Color"/> to multiply against a custom brush or <c>null</c> to not tint the brush.</value>
		public Color? MarkerNegativeTintColor {
			get {
				return this.markerNegativeTintColor;
			}
			set {
				if (this.markerNegativeTintColor == value) return;
				this.markerNegativeTintColor = value;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="MicroPalette"/> whose colors are used to style a series.
		/// </summary>
		/// <value>A <see cref="MicroPalette"/>.</value>
		/// <exception cref="ArgumentNullException">When the specified value is <c>null</c>.</exception>
		public MicroPalette Palette {
			get {
				return this.palette;
			}
			set {
				// Null is rejected so palette is never null after construction, which
				// InitializePaletteData and GetPaletteData rely on.
				if (value == null) throw new ArgumentNullException("value");
				// Assigning the same palette again returns early, avoiding a duplicate Changed
				// subscription.
				if (this.palette == value) return;
				// The old palette is unhooked before switching so it no longer invalidates this
				// selector's data.
				if (this.palette != null) this.palette.Changed -= OnPaletteChanged;
				this.palette = value;
				if (this.palette != null) this.palette.Changed += OnPaletteChanged;
				InvalidatePaletteData();
			}
		}
		
		/// <summary>
		/// Selects the <see cref="Style"/> to use for a <see cref="MicroSeries.AreaHigh"/> value's fill area.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to which the values belong.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>
		/// A styled representative of the <see cref="MicroSeries.AreaHigh"/> value or <c>null</c> if the
		/// default style should be used for this item.
		/// </returns>
		public override Style SelectAreaHighStyle(MicroSeriesBase series, Style defaultStyle) {
			// A series is required because its index, count and orientation choose the palette
			// entry and brush.
			if (series == null) throw new ArgumentNullException("series");
		
			// Get brush
			var paletteData = GetPaletteData(series);
			var brush = GetAreaHighBrush(series, paletteData);
		
			// Apply brush
			return CreateStyle(defaultStyle, false, null, null, brush);
		}
		
		/// <summary>
		/// Selects the <see cref="Style"/> to use for a <see cref="MicroSeries.AreaLow"/> value's fill area.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to which the values belong.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>
		/// A styled representative of the <see cref="MicroSeries.AreaLow"/> value or <c>null</c> if the
		/// default style should be used for this item.
		/// </returns>
		public override Style SelectAreaLowStyle(MicroSeriesBase series, Style defaultStyle) {
			if (series == null) throw new ArgumentNullException("series");
		
			// Get brush
			var paletteData = GetPaletteData(series);
			var brush = GetAreaLowBrush(series, paletteData);
		
			// Apply brush
			return CreateStyle(defaultStyle, false, null, null, brush);
		}
		
		/// <summary>
		/// Selects the <see cref="Style"/> to use for a <see cref="MicroSeries.AreaNegative"/> value's fill area.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to which the values belong.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>
		/// A styled representative of the <see cref="MicroSeries.AreaNegative"/> value or <c>null</c> if the
		/// default style should be used for this item.
		/// </returns>
		public override Style SelectAreaNegativeStyle(MicroSeriesBase series, Style defaultStyle) {
			if (series == null) throw new ArgumentNullException("series");
		
			// Get brush
			var paletteData = GetPaletteData(series);
			var brush = GetAreaNegativeBrush(series, paletteData);
		
			// Apply brush
			return CreateStyle(defaultStyle, false, null, null, brush);
		}
		
		/// <summary>
		/// Selects the <see cref="Style"/> to use for the <see cref="MicroSeries.Area"/> values' fill area.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to which the values belong.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>
		/// A styled representative of the <see cref="MicroSeries.Area"/> values or <c>null</c> if the
		/// default style should be used for this item.
		/// </returns>
		public override Style SelectAreaStyle(MicroSeriesBase series, Style defaultStyle) {
			if (series == null) throw new ArgumentNullException("series");
		
			// Get brush
			var paletteData = GetPaletteData(series);
			var brush = GetAreaBrush(series, paletteData);
		
			// Apply brush
			return CreateStyle(defaultStyle, false, null, null, brush);
		}
		
		/// <summary>
		/// Selects the <see cref="Style"/> to use for the legend marker.
		/// </summary>
		/// <param name="series">The <see cref="MicroXYSeriesBase"/> to which the values belong.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>
		/// A styled representative of the legend marker or <c>null</c> if the default style should be used
		/// for this item.
		/// </returns>
		public override Style SelectLegendMarkerStyle(MicroXYSeriesBase series, Style defaultStyle) {
			// Legend markers are styled as markers, with a fill only and no border override.
			if (series == null) throw new ArgumentNullException("series");
		
			// Get brush
			var paletteData = GetPaletteData(series);
			var brush = GetLegendBrush(series, paletteData);
		
			// Apply brush
			return CreateStyle(defaultStyle, true, null, null, brush);
		}
		
		/// <summary>
		/// Selects the <see cref="Style"/> to use for the <see cref="MicroSeries.Line"/> value's stroke line.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to which the values belong.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>
		/// A styled representative of the <see cref="MicroSeries.Line"/> values or <c>null</c> if the
		/// default style should be used for this item.
		/// </returns>
		public override Style SelectLineNegativeStyle(MicroSeriesBase series, Style defaultStyle) {
			if (series == null) throw new ArgumentNullException("series");
		
			// Get brush
			var paletteData = GetPaletteData(series);
			var brush = GetLineNegativeBrush(series, paletteData);
		
			// Apply brush
			return CreateStyle(defaultStyle, false, brush, null, null);
		}
		
		/// <summary>
		/// Selects the <see cref="Style"/> to use for the <see cref="MicroSeries.Line"/> values' stroke line.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to which the values belong.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>
		/// A styled representative of the <see cref="MicroSeries.Line"/> values or <c>null</c> if the
		/// default style should be used for this item.
		/// </returns>
		public override Style SelectLineStyle(MicroSeriesBase series, Style defaultStyle) {
			if (series == null) throw new ArgumentNullException("series");
		
			// Get brush
			var paletteData = GetPaletteData(series);
			var brush = GetLineBrush(series, paletteData);
		
			// Apply brush
			return CreateStyle(defaultStyle, false, brush, null, null);
		}
		
		/// <summary>
		/// Selects the <see cref="Style"/> to use for a <see cref="MicroSeries.MarkerFirst"/> value's fill area.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to which the values belong.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>
		/// A styled representative of the <see cref="MicroSeries.MarkerFirst"/> value or <c>null</c> if the
		/// default style should be used for this item.
		/// </returns>
		public override Style SelectMarkerFirstStyle(MicroSeriesBase series, Style defaultStyle) {
			if (series == null) throw new ArgumentNullException("series");
		
			// Get brush
			var paletteData = GetPaletteData(series);
			var brush = GetMarkerFirstBrush(series, paletteData);
		
			// Apply brush
			return CreateStyle(defaultStyle, true, null, 0, brush);
		}
		
		/// <summary>
		/// Selects the <see cref="Style"/> to use for a <see cref="MicroSeries.MarkerHigh"/> value's fill area.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to which the values belong.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>
		/// A styled representative of the <see cref="MicroSeries.MarkerHigh"/> value or <c>null</c> if the
		/// default style should be used for this item.
		/// </returns>
		public override Style SelectMarkerHighStyle(MicroSeriesBase series, Style defaultStyle) {
			if (series == null) throw new ArgumentNullException("series");
		
			// Get brush
			var paletteData = GetPaletteData(series);
			var brush = GetMarkerHighBrush(series, paletteData);
		
			// Apply brush
			return CreateStyle(defaultStyle, true, null, 0, brush);
		}
		
		/// <summary>
		/// Selects the <see cref="Style"/> to use for a <see cref="MicroSeries.MarkerLast"/> value's fill area.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to which the values belong.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>
		/// A styled representative of the <see cref="MicroSeries.MarkerLast"/> value or <c>null</c> if the
		/// default style should be used for this item.
		/// </returns>
		public override Style SelectMarkerLastStyle(MicroSeriesBase series, Style defaultStyle) {
			if (series == null) throw new ArgumentNullException("series");
		
			// Get brush
			var paletteData = GetPaletteData(series);
			var brush = GetMarkerLastBrush(series, paletteData);
		
			// Apply brush
			return CreateStyle(defaultStyle, true, null, 0, brush);
		}
		
		/// <summary>
		/// Selects the <see cref="Style"/> to use for a <see cref="MicroSeries.MarkerLow"/> value's fill area.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to which the values belong.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>
		/// A styled representative of the <see cref="MicroSeries.MarkerLow"/> value or <c>null</c> if the
		/// default style should be used for this item.
		/// </returns>
		public override Style SelectMarkerLowStyle(MicroSeriesBase series, Style defaultStyle) {
			if (series == null) throw new ArgumentNullException("series");
		
			// Get brush
			var paletteData = GetPaletteData(series);
			var brush = GetMarkerLowBrush(series, paletteData);
		
			// Apply brush
			return CreateStyle(defaultStyle, true, null, 0, brush);
		}
		
		/// <summary>
		/// Selects the <see cref="Style"/> to use for a <see cref="MicroSeries.MarkerNegative"/> value.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to which the values belong.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>
		/// A styled representative of the <see cref="MicroSeries.MarkerNegative"/> value or <c>null</c> if the
		/// default style should be used for this item.
		/// </returns>
		public override Style SelectMarkerNegativeStyle(MicroSeriesBase series, Style defaultStyle) {
			if (series == null) throw new ArgumentNullException("series");
		
			// Get brush
			var paletteData = GetPaletteData(series);
			var brush = GetMarkerNegativeBrush(series, paletteData);
		
			// Apply brush
			return CreateStyle(defaultStyle, true, null, 0, brush);
		}
		
		/// <summary>
		/// Selects the <see cref="Style"/> to use for all <see cref="MicroSeries.Marker"/> values.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to which the values belong.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>
		/// A styled representative of the <see cref="MicroSeries.Marker"/> values or <c>null</c> if the
		/// default style should be used for this item.
		/// </returns>
		public override Style SelectMarkerStyle(MicroSeriesBase series, Style defaultStyle) {
			if (series == null) throw new ArgumentNullException("series");
		
			// Get brush
			var paletteData = GetPaletteData(series);
			var brush = GetMarkerBrush(series, paletteData);
		
			// Apply brush
			return CreateStyle(defaultStyle, true, null, 0, brush);
		}
		
		/// <summary>
		/// Holds one palette color and the brushes built from it, each created on first request and
		/// shared by all series mapped to that color.
		/// </summary>
		private class PaletteData {
			
			/// <summary>
			/// Gets or sets the "area" region high value horizontal brush.
			/// </summary>
			/// <value>The "area" region high value horizontal brush.</value>
			public Brush AreaHighHorizontalBrush { get; set; }
			
			/// <summary>
			/// Gets or sets the "area" region high value vertical brush.
			/// </summary>
			/// <value>The "area" region high value vertical brush.</value>
			public Brush AreaHighVerticalBrush { get; set; }
			
			/// <summary>
			/// Gets or sets the "area" region horizontal brush.
			/// </summary>
			/// <value>The "area" region horizontal brush.</value>
			public Brush AreaHorizontalBrush { get; set; }
			
			/// <summary>
			/// Gets or sets the "area" region low value horizontal brush.
			/// </summary>
			/// <value>The "area" region low value horizontal brush.</value>
			public Brush AreaLowHorizontalBrush { get; set; }
			
			/// <summary>
			/// Gets or sets the "area" region low value vertical brush.
			/// </summary>
			/// <value>The "area" region low value vertical brush.</value>
			public Brush AreaLowVerticalBrush { get; set; }
			
			/// <summary>
			/// Gets or sets the "area" region vertical brush.
			/// </summary>
			/// <value>The "area" region vertical brush.</value>
			public Brush AreaVerticalBrush { get; set; }
			
			/// <summary>
			/// Gets or sets the "area" region negative value horizontal brush.
			/// </summary>
			/// <value>The "area" region negative value horizontal brush.</value>
			public Brush AreaNegativeHorizontalBrush { get; set; }
			
			/// <summary>
			/// Gets or sets the "area" region negative value vertical brush.
			/// </summary>
			/// <value>The "area" region negative value vertical brush.</value>
			public Brush AreaNegativeVerticalBrush { get; set; }
			
			/// <summary>
			/// Gets or sets the base color.
			/// </summary>
			/// <value>The base color.</value>
			public UIColor Color { get; set; }
			
			/// <summary>
			/// Gets or sets the "legend" region brush.
			/// </summary>
			/// <value>The "legend" brush.</value>
			public Brush LegendBrush { get; set; }
			
			/// <summary>
			/// Gets or sets the "line" region brush.
			/// </summary>
			/// <value>The "line" brush.</value>
			public Brush LineBrush { get; set; }
			
			/// <summary>
			/// Gets or sets the "line" region brush.
			/// </summary>
			/// <value>The "line" brush.</value>
			public Brush LineNegativeBrush { get; set; }
			
			/// <summary>
			/// Gets or sets the "marker" region brush.
			/// </summary>
			/// <value>The "marker" brush.</value>
			public Brush MarkerBrush { get; set; }
			
			/// <summary>
			/// Gets or sets the "marker" region brush.
			/// </summary>
			/// <value>The "marker" brush.</value>
			public Brush MarkerFirstBrush { get; set; }
			
			/// <summary>
			/// Gets or sets the "marker" region brush.
			/// </summary>
			/// <value>The "marker" brush.</value>
			public Brush MarkerHighBrush { get; set; }
			
			/// <summary>
			/// Gets or sets the "marker" region brush.
			/// </summary>
			/// <value>The "marker" brush.</value>
			public Brush MarkerLastBrush { get; set; }
			
			/// <summary>
			/// Gets or sets the "marker" region brush.
			/// </summary>
			/// <value>The "marker" brush.</value>
			public Brush MarkerLowBrush { get; set; }
			
			/// <summary>
			/// Gets or sets the "marker" region brush.
			/// </summary>
			/// <value>The "marker" brush.</value>
			public Brush MarkerNegativeBrush { get; set; }
		}
	}
}
