using System;
using System.Linq;
using QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;
using QuaneniaSoftware.UI.Xaml.Media;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes
{
	/// <summary>
	/// Provides the ability to style series based on colors from a <see cref="Palette"/>.
	/// </summary>
	public partial class SeriesPaletteStyleSelector : PaletteStyleSelectorBase<SeriesPaletteData>, ISeriesStyleSelector
	{
	    /// <summary>
	    /// Initializes a new instance of the <see cref="SeriesPaletteStyleSelector"/> class.
	    /// </summary>
	    public SeriesPaletteStyleSelector()
	        : this(null)
	    {
	    }

		/// <summary>
		/// Initializes a new instance of the <see cref="SeriesPaletteStyleSelector"/> class.
		/// </summary>
        /// <param name="palette">The <see cref="Palette"/> associated with the instance.</param>
		public SeriesPaletteStyleSelector(Palette palette)
		{
            // A palette is always set, so palette lookups start from a non-null palette.
            this.Palette = palette ?? new Palette();
		}
        
        /// <summary>
        /// Each element (area, bar, bar stroke, line, marker) has three settings: a custom brush
        /// that overrides everything, a kind and a tint. A tint equal to UnsetColor means no tint.
        /// </summary>
        private Brush areaBrushCustom;
        private SeriesBrushKind areaBrushKind;
        private Color areaTintColor = UnsetColor;
        private Brush barBrushCustom;
        private SeriesBrushKind barBrushKind;
        private Color barTintColor = UnsetColor;
        private Brush barStrokeBrushCustom;
        private SeriesBrushKind barStrokeBrushKind;
        /// <summary>
        /// double.MinValue marks the thickness as unset and matches UnsetStrokeThickness in the
        /// base class.
        /// </summary>
        private double barStrokeThickness = double.MinValue;
        private Color barStrokeTintColor = UnsetColor;
        private Brush lineBrushCustom;
		private SeriesBrushKind lineBrushKind;
		private Color lineTintColor = UnsetColor;
		private Brush markerBrushCustom;
		private SeriesBrushKind markerBrushKind;
		private Color markerTintColor = UnsetColor;

		/// <summary>
		/// Dispatches on the brush kind: the three gradient kinds share one builder, the cylinder
		/// has its own, and every other kind, including any value not listed, falls through to a
		/// solid brush.
		/// </summary>
		private static Brush CreateBrush(Media.UIColor baseColor, SeriesBrushKind kind, Color tintColor, Orientation orientation)
		{
			switch (kind)
			{
				case SeriesBrushKind.DarkToLightGradient:
				case SeriesBrushKind.LightToDarkGradient:
                case SeriesBrushKind.SemiTransparentGradient:
					return CreateGradientBrush(baseColor, kind, tintColor, orientation);
				case SeriesBrushKind.CylinderGradient:
					return CreateCylinderGradientBrush(baseColor, orientation);
				default:
					return CreateSolidBrush(baseColor, kind, tintColor);
			}
		}

		/// <summary>
		/// Builds a five-stop shaded fill: dark at the edge, a light highlight band from 0.25 to
		/// 0.28, the base colour at the middle and dark again at the far edge. Both shades move the
		/// base colour by 0.5, twice the 0.2 used by the plain gradients.
		/// </summary>
		private static Brush CreateCylinderGradientBrush(Media.UIColor baseColor, Orientation orientation)
		{
			// Initialize the colors
			var color1 = baseColor;
			color1.Darken(0.5);
			var color2 = baseColor;
			color2.Lighten(0.5);

			var result = new LinearGradientBrush();
			result.StartPoint = new Point(0, 0);
			// Horizontal runs the gradient from (0,0) to (1,0) and vertical from (0,0) to (0,1).
			// These are the reverse of the axes CreateGradientBrush uses.
			result.EndPoint = (orientation == Orientation.Horizontal ? new Point(1, 0) : new Point(0, 1));
			result.GradientStops.Add(new GradientStop { Offset = 0, Color = color1.ToColor() });
			result.GradientStops.Add(new GradientStop { Offset = 0.25d, Color = color2.ToColor() });
			result.GradientStops.Add(new GradientStop { Offset = 0.28d, Color = color2.ToColor() });
			result.GradientStops.Add(new GradientStop { Offset = 0.5d, Color = baseColor.ToColor() });
			result.GradientStops.Add(new GradientStop { Offset = 1, Color = color1.ToColor() });

			// Return the result
			return result;
		}

		/// <summary>
		/// Builds a two-stop linear gradient. Dark/light kinds shift each end by 0.2 in opposite
		/// directions, while the semi-transparent kind keeps the hue and fades the alpha instead.
		/// </summary>
		private static Brush CreateGradientBrush(Media.UIColor baseColor, SeriesBrushKind kind, Color tintColor, Orientation orientation)
		{
			var color1 = baseColor;
			var color2 = baseColor;

			switch (kind)
			{
				case SeriesBrushKind.DarkToLightGradient:
					color1.Darken(0.2);
					color2.Lighten(0.2);
					break;
				case SeriesBrushKind.LightToDarkGradient:
					color1.Lighten(0.2);
					color2.Darken(0.2);
					break;
				case SeriesBrushKind.SemiTransparentGradient:
					// Alpha is halved at the start and cut to an eighth at the end, so an opaque
					// 255 starts at roughly 127 and ends at roughly 31.
					color1.A /= 2;
					color2.A /= 8;
					break;
			}

			// The tint is skipped only when the colour equals UnsetColor exactly. Any other value,
			// even a fully transparent one, is applied to both stops after the kind's adjustment.
			if (tintColor != UnsetColor)
			{
				color1.Tint(tintColor);
                color2.Tint(tintColor);
			}

		    var result = new LinearGradientBrush();
			result.StartPoint = new Point(0, 0);
			// Horizontal ends at (0,1) and vertical at (1,0).
			result.EndPoint = (orientation == Orientation.Horizontal ? new Point(0, 1) : new Point(1, 0));
			result.GradientStops.Add(new GradientStop { Offset = 0, Color = color1.ToColor() });
			result.GradientStops.Add(new GradientStop { Offset = 1, Color = color2.ToColor() });
			return result;
		}

		/// <summary>
		/// Dark and Light shift the colour by 0.2 and SemiTransparent halves the alpha. Any other
		/// kind keeps the palette colour, and the tint is applied last in every case.
		/// </summary>
		private static Brush CreateSolidBrush(Media.UIColor baseColor, SeriesBrushKind kind, Color tintColor)
		{
			var color = baseColor;

			if (kind == SeriesBrushKind.Dark)
				color.Darken(0.2);
            else if (kind == SeriesBrushKind.Light)
				color.Lighten(0.2);
            else if (kind == SeriesBrushKind.SemiTransparent)
			    color.A /= 2;

            if (tintColor != UnsetColor)
				color.Tint(tintColor);

            return new SolidColorBrush(color.ToColor());
		}

		/// <summary>
		/// The lookup order is the brush cached for this palette entry and orientation, then the
		/// custom brush, then a newly built one. Whatever wins is stored back into the entry, so
		/// later series that map to the same palette index reuse it until InvalidatePaletteData
		/// clears the cache.
		/// </summary>
		private Brush GetAreaBrush(SeriesBase series, SeriesPaletteData paletteData)
		{
			// Check if there is an existing brush
			Brush areaBrush;
            // Separate cache slots exist per orientation, because the gradient direction depends
            // on LogicalOrientation.
            if (series.LogicalOrientation == Orientation.Horizontal)
                areaBrush = paletteData.AreaHorizontalBrush;
            else
			    areaBrush = paletteData.AreaVerticalBrush;

			// Check if there is a custom brush
			if (areaBrush == null)
			    areaBrush = this.areaBrushCustom;

			// Check if we need to create a brush
			if (areaBrush == null)
				areaBrush = CreateBrush(paletteData.Color, this.areaBrushKind, this.areaTintColor, series.LogicalOrientation);

			// Update the palette
			if (series.LogicalOrientation == Orientation.Horizontal)
				paletteData.AreaHorizontalBrush = areaBrush;
			else
				paletteData.AreaVerticalBrush = areaBrush;

			// Return the brush
			return areaBrush;
		}

		/// <summary>
		/// The stroke has a single cache slot, not one per orientation. The first series to build
		/// it decides the gradient direction for every later series sharing this palette entry.
		/// </summary>
		private Brush GetBarStrokeBrush(SeriesBase series, SeriesPaletteData paletteData)
		{
			// Check if there is an existing brush
			var barStrokeBrush = paletteData.BarStrokeBrush;

			// Check if there is a custom brush
			if (barStrokeBrush == null)
				barStrokeBrush = this.barStrokeBrushCustom;

			// Check if we need to create a brush
			if (barStrokeBrush == null)
				barStrokeBrush = CreateBrush(paletteData.Color, this.barStrokeBrushKind, this.barStrokeTintColor, series.LogicalOrientation);

			// Update the palette
			paletteData.BarStrokeBrush = barStrokeBrush;

			// Return the brush
			return barStrokeBrush;
		}

		/// <summary>
		/// Uses the same lookup order and per-orientation caching as GetAreaBrush.
		/// </summary>
		private Brush GetBarBrush(SeriesBase series, SeriesPaletteData paletteData)
		{
			// Check if there is an existing brush
			Brush barBrush;
            if (series.LogicalOrientation == Orientation.Horizontal)
                barBrush = paletteData.BarHorizontalBrush;
            else
			    barBrush = paletteData.BarVerticalBrush;

			// Check if there is a custom brush
			if (barBrush == null)
				barBrush = this.barBrushCustom;

			// Check if we need to create a brush
			if (barBrush == null)
				barBrush = CreateBrush(paletteData.Color, this.barBrushKind, this.barTintColor, series.LogicalOrientation);

			// Update the palette
			if (series.LogicalOrientation == Orientation.Horizontal)
				paletteData.BarHorizontalBrush = barBrush;
			else
				paletteData.BarVerticalBrush = barBrush;

			// Return the brush
			return barBrush;
		}

		/// <summary>
		/// The legend always gets a plain palette-colour brush. It ignores the bar, area, line and
		/// marker kinds, tints and custom brushes.
		/// </summary>
		private static Brush GetLegendBrush(SeriesBase series, SeriesPaletteData paletteData)
		{
			// Check if there is an existing brush
			if (paletteData.LegendBrush == null)
				paletteData.LegendBrush = CreateBrush(paletteData.Color, SeriesBrushKind.Default, UnsetColor, series.LogicalOrientation);

			// Return the brush
			return paletteData.LegendBrush;
		}

		/// <summary>
		/// A custom brush takes precedence over building one. Whichever is chosen stays cached in
		/// the entry until the next invalidation.
		/// </summary>
		private Brush GetLineBrush(SeriesBase series, SeriesPaletteData paletteData)
		{
			// Check if there is an existing brush
			if (paletteData.LineBrush == null)
				paletteData.LineBrush = (this.lineBrushCustom ?? CreateBrush(paletteData.Color, this.lineBrushKind, this.lineTintColor, series.LogicalOrientation));

			// Return the brush
			return paletteData.LineBrush;
		}

		private Brush GetMarkerBrush(SeriesBase series, SeriesPaletteData paletteData)
		{
			// Check if there is an existing brush
			if (paletteData.MarkerBrush == null)
				paletteData.MarkerBrush = (this.markerBrushCustom ?? CreateBrush(paletteData.Color, this.markerBrushKind, this.markerTintColor, series.LogicalOrientation));

			// Return the brush
			return paletteData.MarkerBrush;
		}

		private SeriesPaletteData GetPaletteData(SeriesBase series)
		{
			// Passing the series count lets the base class spread colours evenly when the palette
			// asks for a uniform distribution.
			return this.GetPaletteData(series.Index, series.SeriesCount);
		}

		/// <summary>
		/// Gets or sets a custom <see cref="Brush"/> that is applied to the area.
		/// </summary>
		/// <value>A <see cref="Brush"/> that does not blend with <see cref="AreaTintColor"/> and is not computed from <see cref="Palette"/>.</value>
		public Brush AreaBrushCustom
		{
			get { return this.areaBrushCustom; }
			set
			{
				if (this.areaBrushCustom == value)
					return;
				this.areaBrushCustom = value;
				// Cached brushes were built with the old settings, so the cache must be dropped.
				// Otherwise series keep their previous brush.
				this.InvalidatePaletteData();
			}
		}

		/// <summary>
		/// Gets or sets the brush generation strategy for the area.
		/// </summary>
		/// <value>A <see cref="SeriesBrushKind"/> value.</value>
		public SeriesBrushKind AreaBrushKind
		{
			get { return this.areaBrushKind; }
			set
			{
				if (this.areaBrushKind == value)
					return;
				this.areaBrushKind = value;
				this.InvalidatePaletteData();
			}
		}

		/// <summary>
		/// Gets or sets the optional tint color that is applied to the area.
		/// </summary>
		public Color AreaTintColor
		{
			get { return this.areaTintColor; }
			set
			{
				if (this.areaTintColor == value)
					return;
				this.areaTintColor = value;
				this.InvalidatePaletteData();
			}
		}

		/// <summary>
		/// Gets or sets a custom <see cref="Brush"/> that is applied to the bar.
		/// </summary>
		/// <value>A <see cref="Brush"/> that does not blend with <see cref="BarTintColor"/> and is not computed from <see cref="Palette"/>.</value>
		public Brush BarBrushCustom
		{
			get { return this.barBrushCustom; }
			set
			{
				if (this.barBrushCustom == value)
					return;
				this.barBrushCustom = value;
				this.InvalidatePaletteData();
			}
		}

		/// <summary>
		/// Gets or sets a custom <see cref="Brush"/> that is applied to the stroke lines of the bars.
		/// </summary>
		/// <value>A <see cref="Brush"/> that does not blend with <see cref="BarStrokeTintColor"/> and is not computed from <see cref="Palette"/>.</value>
		public Brush BarStrokeBrushCustom
		{
			get { return this.barStrokeBrushCustom; }
			set
			{
				if (this.barStrokeBrushCustom == value)
					return;
				this.barStrokeBrushCustom = value;
				this.InvalidatePaletteData();
			}
		}

		/// <summary>
		/// Gets or sets the brush generation strategy for the stroke lines of the bars.
		/// </summary>
		/// <value>A <see cref="SeriesBrushKind"/> value.</value>
		public SeriesBrushKind BarStrokeBrushKind
		{
			get { return this.barStrokeBrushKind; }
			set
			{
				if (this.barStrokeBrushKind == value)
					return;
				this.barStrokeBrushKind = value;
				this.InvalidatePaletteData();
			}
		}

		/// <summary>
		/// Gets or sets the custom thickness of the stroke lines of the bars.
		/// </summary>
		/// <value>A <see cref="double"/> value.</value>
		public double BarStrokeThickness
		{
			get { return this.barStrokeThickness; }
			set
			{
				if (this.barStrokeThickness == value)
					return;
				this.barStrokeThickness = value;
				// Thickness is not stored in the cached brushes, but it still clears the cache
				// like the other settings.
				this.InvalidatePaletteData();
			}
		}

		/// <summary>
		/// Gets or sets the optional tint color that is applied to the stroke lines of the bar.
		/// </summary>
		public Color BarStrokeTintColor
		{
			get { return this.barStrokeTintColor; }
			set
			{
				if (this.barStrokeTintColor == value)
					return;
				this.barStrokeTintColor = value;
				this.InvalidatePaletteData();
			}
		}

		/// <summary>
		/// Gets or sets the optional tint color that is applied to the bar.
		/// </summary>
		public Color BarTintColor
		{
			get { return this.barTintColor; }
			set
			{
				if (this.barTintColor == value)
					return;
				this.barTintColor = value;
				this.InvalidatePaletteData();
			}
		}

		/// <summary>
		/// Gets or sets the brush generation strategy for the bar.
		/// </summary>
		/// <value>A <see cref="SeriesBrushKind"/> value.</value>
		public SeriesBrushKind BarBrushKind
		{
			get { return this.barBrushKind; }
			set
			{
				if (this.barBrushKind == value)
					return;
				this.barBrushKind = value;
				this.InvalidatePaletteData();
			}
		}

		/// <summary>
		/// Gets or sets a custom <see cref="Brush"/> that is applied to the line.
		/// </summary>
		/// <value>A <see cref="Brush"/> that does not blend with <see cref="LineTintColor"/> and is not computed from <see cref="Palette"/>.</value>
		public Brush LineBrushCustom
		{
			get { return this.lineBrushCustom; }
			set
			{
				if (this.lineBrushCustom == value)
					return;
				this.lineBrushCustom = value;
				this.InvalidatePaletteData();
			}
		}

		/// <summary>
		/// Gets or sets the brush generation strategy for the line.
		/// </summary>
		/// <value>A <see cref="SeriesBrushKind"/> value.</value>
		public SeriesBrushKind LineBrushKind
		{
			get { return this.lineBrushKind; }
			set
			{
				if (this.lineBrushKind == value)
					return;
				this.lineBrushKind = value;
				this.InvalidatePaletteData();
			}
		}

		/// <summary>
		/// Gets or sets the optional tint color that is applied to the line.
		/// </summary>
		public Color LineTintColor
		{
			get { return this.lineTintColor; }
			set
			{
				if (this.lineTintColor == value)
					return;
				this.lineTintColor = value;
				this.InvalidatePaletteData();
			}
		}

		/// <summary>
		/// Gets or sets a custom <see cref="Brush"/> that is applied to the marker.
		/// </summary>
		/// <value>A <see cref="Brush"/> that does not blend with <see cref="MarkerTintColor"/> and is not computed from <see cref="Palette"/>.</value>
		public Brush MarkerBrushCustom
		{
			get { return this.markerBrushCustom; }
			set
			{
				if (this.markerBrushCustom == value)
					return;
				this.markerBrushCustom = value;
				this.InvalidatePaletteData();
			}
		}

		/// <summary>
		/// Gets or sets the brush generation strategy for the marker.
		/// </summary>
		/// <value>A <see cref="SeriesBrushKind"/> value.</value>
		public SeriesBrushKind MarkerBrushKind
		{
			get { return this.markerBrushKind; }
			set
			{
				if (this.markerBrushKind == value)
					return;
				this.markerBrushKind = value;
				this.InvalidatePaletteData();
			}
		}

		/// <summary>
		/// Gets or sets the optional tint color that is applied to the marker.
		/// </summary>
		public Color MarkerTintColor
		{
			get { return this.markerTintColor; }
			set
			{
				if (this.markerTintColor == value)
					return;
				this.markerTintColor = value;
				this.InvalidatePaletteData();
			}
		}

		/// <summary>
		/// Specifies the <see cref="Style"/> to apply to an area.
		/// </summary>
		/// <param name="series">The target series containing the area.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>A custom <see cref="Style"/>.</returns>
		public Style SelectAreaStyle(SeriesBase series, Style defaultStyle)
		{
			// Validate the parameters
			if (series == null)
				throw new ArgumentNullException(nameof(series));

			// Get the palette data
			var paletteData = this.GetPaletteData(series);

			// Get the brushes
			var areaBrush = GetAreaBrush(series, paletteData);

			// Areas have only a fill, so no stroke is passed and the thickness stays at the unset
			// sentinel.
			return CreateStyle(defaultStyle, false, false, null, UnsetStrokeThickness, areaBrush);
		}

		/// <summary>
		/// Specifies the <see cref="Style"/> to apply to a bar.
		/// </summary>
		/// <param name="series">The target series containing the bar.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>A custom <see cref="Style"/>.</returns>
		public Style SelectBarStyle(SeriesBase series, Style defaultStyle)
		{
			// Validate the parameters
			if (series == null)
				throw new ArgumentNullException(nameof(series));

			// Get the palette data
			var paletteData = this.GetPaletteData(series);

			// Get the brushes
			var barBrush = GetBarBrush(series, paletteData);
            // The stroke is resolved after the fill, and both are cached in the same palette
            // entry.
            var barStrokeBrush = GetBarStrokeBrush(series, paletteData);
			
            // Bars are the only element that passes the configured stroke thickness.
            return CreateStyle(defaultStyle, false, true, barStrokeBrush, this.barStrokeThickness, barBrush);
		}

		/// <summary>
		/// Specifies the <see cref="Style"/> to apply to a legend marker.
		/// </summary>
		/// <param name="series">The target series containing the marker.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>A custom <see cref="Style"/>.</returns>
		public Style SelectLegendMarkerStyle(XYSeriesBase series, Style defaultStyle)
		{
			// Validate the parameters
			if (series == null)
				throw new ArgumentNullException(nameof(series));

			// Get the palette data
			var paletteData = this.GetPaletteData(series);

			// Get the brushes
			var markerBrush = GetLegendBrush(series, paletteData);

            // Legend markers and series markers call CreateStyle with the same flags and differ
            // only in which brush they pass.
            return CreateStyle(defaultStyle, true, false, null, UnsetStrokeThickness, markerBrush);
		}

		/// <summary>
        /// Specifies the Style to apply to a line.
		/// </summary>
		/// <param name="series">The target series containing the line.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>A custom <see cref="Style"/>.</returns>
		public Style SelectLineStyle(SeriesBase series, Style defaultStyle)
		{
			// Validate the parameters
			if (series == null)
				throw new ArgumentNullException(nameof(series));

			// Get the palette data
			var paletteData = this.GetPaletteData(series);

			// Get the brushes
			var lineBrush = GetLineBrush(series, paletteData);

            // A line is styled through its stroke only, with no fill brush.
            return CreateStyle(defaultStyle, false, false, lineBrush, UnsetStrokeThickness, null);
		}

		/// <summary>
        /// Specifies the Style to apply to a marker.
        /// </summary>
        /// <param name="series">The target series containing the marker.</param>
        /// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>A custom <see cref="Style"/>.</returns>
		public Style SelectMarkerStyle(SeriesBase series, Style defaultStyle)
		{
			// Validate the parameters
			if (series == null)
				throw new ArgumentNullException(nameof(series));

			// Get the palette data
			var paletteData = this.GetPaletteData(series);

			// Get the brushes
			var markerBrush = GetMarkerBrush(series, paletteData);

            return CreateStyle(defaultStyle, true, false, null, UnsetStrokeThickness, markerBrush);
		}
	}
}
