namespace QuaneniaSoftware.MicroCharts_WindowsPhone_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private object get_92_MicroXYChart_IsAxisBaselineVisible(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart) instance;
            return that.IsAxisBaselineVisible;
        }

        private void set_92_MicroXYChart_IsAxisBaselineVisible(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart) instance;
            that.IsAxisBaselineVisible = (bool) Value;
        }

        private object get_93_MicroXYChart_IsHotTrackingEnabled(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart) instance;
            return that.IsHotTrackingEnabled;
        }

        private void set_93_MicroXYChart_IsHotTrackingEnabled(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart) instance;
            that.IsHotTrackingEnabled = (bool) Value;
        }

        private object get_94_MicroXYChart_Ranges(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart) instance;
            return that.Ranges;
        }

        private object get_95_MicroXYRange_Chart(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange) instance;
            return that.Chart;
        }

        private object get_96_MicroXYRange_Maximum(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange) instance;
            return that.Maximum;
        }

        private void set_96_MicroXYRange_Maximum(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange) instance;
            that.Maximum = Value;
        }

        private object get_97_MicroXYRange_Minimum(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange) instance;
            return that.Minimum;
        }

        private void set_97_MicroXYRange_Minimum(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange) instance;
            that.Minimum = Value;
        }

        private object get_98_MicroXYRange_Orientation(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange) instance;
            return that.Orientation;
        }

        private void set_98_MicroXYRange_Orientation(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange) instance;
            that.Orientation = (global::Windows.UI.Xaml.Controls.Orientation) Value;
        }

        private object get_99_MicroXYChart_XAxisMaximum(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart) instance;
            return that.XAxisMaximum;
        }

        private void set_99_MicroXYChart_XAxisMaximum(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart) instance;
            that.XAxisMaximum = Value;
        }

        private object get_100_MicroXYChart_XAxisMinimum(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart) instance;
            return that.XAxisMinimum;
        }

        private void set_100_MicroXYChart_XAxisMinimum(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart) instance;
            that.XAxisMinimum = Value;
        }

        private object get_101_MicroXYChart_YAxisMaximum(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart) instance;
            return that.YAxisMaximum;
        }

        private void set_101_MicroXYChart_YAxisMaximum(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart) instance;
            that.YAxisMaximum = Value;
        }

        private object get_102_MicroXYChart_YAxisMinimum(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart) instance;
            return that.YAxisMinimum;
        }

        private void set_102_MicroXYChart_YAxisMinimum(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart) instance;
            that.YAxisMinimum = Value;
        }

        private object get_103_MicroAreaSeries_AreaNegativeStyle(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries) instance;
            return that.AreaNegativeStyle;
        }

        private void set_103_MicroAreaSeries_AreaNegativeStyle(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries) instance;
            that.AreaNegativeStyle = (global::Windows.UI.Xaml.Style) Value;
        }

        private object get_104_MicroAreaSeries_AreaStyle(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries) instance;
            return that.AreaStyle;
        }

        private void set_104_MicroAreaSeries_AreaStyle(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries) instance;
            that.AreaStyle = (global::Windows.UI.Xaml.Style) Value;
        }

        private object get_105_MicroAreaSeries_AreaStyleKinds(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries) instance;
            return that.AreaStyleKinds;
        }

        private void set_105_MicroAreaSeries_AreaStyleKinds(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries) instance;
            that.AreaStyleKinds = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeriesStyleKinds) Value;
        }

        private object get_106_MicroAreaSeries_LineVisibility(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries) instance;
            return that.LineVisibility;
        }

        private void set_106_MicroAreaSeries_LineVisibility(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries) instance;
            that.LineVisibility = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroLineSeriesVisibility) Value;
        }

        private object get_107_MicroLineSeriesBase_LineNegativeStyle(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase) instance;
            return that.LineNegativeStyle;
        }

        private void set_107_MicroLineSeriesBase_LineNegativeStyle(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase) instance;
            that.LineNegativeStyle = (global::Windows.UI.Xaml.Style) Value;
        }

        private object get_108_MicroLineSeriesBase_LineKind(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase) instance;
            return that.LineKind;
        }

        private void set_108_MicroLineSeriesBase_LineKind(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase) instance;
            that.LineKind = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYSeriesLineKind) Value;
        }

        private object get_109_MicroLineSeriesBase_LineStyle(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase) instance;
            return that.LineStyle;
        }

        private void set_109_MicroLineSeriesBase_LineStyle(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase) instance;
            that.LineStyle = (global::Windows.UI.Xaml.Style) Value;
        }

        private object get_110_MicroLineSeriesBase_LineStyleKinds(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase) instance;
            return that.LineStyleKinds;
        }

        private void set_110_MicroLineSeriesBase_LineStyleKinds(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase) instance;
            that.LineStyleKinds = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroLineSeriesStyleKinds) Value;
        }

        private object get_111_MicroLineSeriesBase_MarkerVisibility(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase) instance;
            return that.MarkerVisibility;
        }

        private void set_111_MicroLineSeriesBase_MarkerVisibility(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase) instance;
            that.MarkerVisibility = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerVisibility) Value;
        }

        private object get_112_MicroBarSeriesBase_BarHighStyle(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase) instance;
            return that.BarHighStyle;
        }

        private void set_112_MicroBarSeriesBase_BarHighStyle(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase) instance;
            that.BarHighStyle = (global::Windows.UI.Xaml.Style) Value;
        }

        private object get_113_MicroBarSeriesBase_BarLowStyle(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase) instance;
            return that.BarLowStyle;
        }

        private void set_113_MicroBarSeriesBase_BarLowStyle(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase) instance;
            that.BarLowStyle = (global::Windows.UI.Xaml.Style) Value;
        }

        private object get_114_MicroBarSeriesBase_BarNegativeStyle(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase) instance;
            return that.BarNegativeStyle;
        }

        private void set_114_MicroBarSeriesBase_BarNegativeStyle(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase) instance;
            that.BarNegativeStyle = (global::Windows.UI.Xaml.Style) Value;
        }

        private object get_115_MicroBarSeriesBase_BarSpacing(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase) instance;
            return that.BarSpacing;
        }

        private void set_115_MicroBarSeriesBase_BarSpacing(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase) instance;
            that.BarSpacing = (global::QuaneniaSoftware.UI.Xaml.Unit) Value;
        }

        private object get_116_MicroBarSeriesBase_BarStyle(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase) instance;
            return that.BarStyle;
        }

        private void set_116_MicroBarSeriesBase_BarStyle(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase) instance;
            that.BarStyle = (global::Windows.UI.Xaml.Style) Value;
        }

        private object get_117_MicroBarSeriesBase_BarStyleKinds(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase) instance;
            return that.BarStyleKinds;
        }

        private void set_117_MicroBarSeriesBase_BarStyleKinds(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase) instance;
            that.BarStyleKinds = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBarSeriesStyleKinds) Value;
        }

        private object get_118_MicroBarSeriesBase_MarkerVisibility(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase) instance;
            return that.MarkerVisibility;
        }

        private void set_118_MicroBarSeriesBase_MarkerVisibility(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase) instance;
            that.MarkerVisibility = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerVisibility) Value;
        }

        private object get_119_MicroBarSeriesBase_Orientation(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase) instance;
            return that.Orientation;
        }

        private void set_119_MicroBarSeriesBase_Orientation(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase) instance;
            that.Orientation = (global::Windows.UI.Xaml.Controls.Orientation) Value;
        }

        private object get_120_MicroChartCanvas_X(object instance)
        {
            return global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroChartCanvas.GetX((global::Windows.UI.Xaml.UIElement) instance);
        }

        private void set_120_MicroChartCanvas_X(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroChartCanvas.SetX((global::Windows.UI.Xaml.UIElement) instance, (double) Value);
        }

        private object get_121_MicroChartCanvas_Y(object instance)
        {
            return global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroChartCanvas.GetY((global::Windows.UI.Xaml.UIElement) instance);
        }

        private void set_121_MicroChartCanvas_Y(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroChartCanvas.SetY((global::Windows.UI.Xaml.UIElement) instance, (double) Value);
        }

        private object get_122_MicroChartCanvas_ZIndex(object instance)
        {
            return global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroChartCanvas.GetZIndex((global::Windows.UI.Xaml.UIElement) instance);
        }

        private void set_122_MicroChartCanvas_ZIndex(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroChartCanvas.SetZIndex((global::Windows.UI.Xaml.UIElement) instance, (int) Value);
        }

        private object get_123_MicroSeriesPaletteStyleSelector_Palette(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector) instance;
            return that.Palette;
        }

        private void set_123_MicroSeriesPaletteStyleSelector_Palette(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector) instance;
            that.Palette = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroPalette) Value;
        }

        private object get_124_MicroPalette_BaseColors(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroPalette that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroPalette) instance;
            return that.BaseColors;
        }

        private object get_125_Color_A(object instance)
        {
            return ((global::Windows.UI.Color) instance).A;
        }

        private void set_125_Color_A(object instance, object Value)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color) instance;
            that.A = (byte) Value;
        }

        private object get_126_Color_B(object instance)
        {
            return ((global::Windows.UI.Color) instance).B;
        }

        private void set_126_Color_B(object instance, object Value)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color) instance;
            that.B = (byte) Value;
        }

        private object get_127_Color_G(object instance)
        {
            return ((global::Windows.UI.Color) instance).G;
        }

        private void set_127_Color_G(object instance, object Value)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color) instance;
            that.G = (byte) Value;
        }

        private object get_128_Color_R(object instance)
        {
            return ((global::Windows.UI.Color) instance).R;
        }

        private void set_128_Color_R(object instance, object Value)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color) instance;
            that.R = (byte) Value;
        }

        private object get_129_MicroSeriesPaletteStyleSelector_AreaBrushCustom(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector) instance;
            return that.AreaBrushCustom;
        }

        private void set_129_MicroSeriesPaletteStyleSelector_AreaBrushCustom(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector) instance;
            that.AreaBrushCustom = (global::Windows.UI.Xaml.Media.Brush) Value;
        }

        private object get_130_MicroSeriesPaletteStyleSelector_AreaBrushKind(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector) instance;
            return that.AreaBrushKind;
        }

        private void set_130_MicroSeriesPaletteStyleSelector_AreaBrushKind(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector) instance;
            that.AreaBrushKind = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind) Value;
        }

        private object get_131_MicroSeriesPaletteStyleSelector_AreaTintColor(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector) instance;
            return that.AreaTintColor;
        }

        private void set_131_MicroSeriesPaletteStyleSelector_AreaTintColor(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector) instance;
            that.AreaTintColor = (global::System.Nullable<global::Windows.UI.Color>) Value;
        }

        private object get_132_MicroSeriesPaletteStyleSelector_AreaHighBrushCustom(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector) instance;
            return that.AreaHighBrushCustom;
        }

        private void set_132_MicroSeriesPaletteStyleSelector_AreaHighBrushCustom(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector) instance;
            that.AreaHighBrushCustom = (global::Windows.UI.Xaml.Media.Brush) Value;
        }

        private object get_133_MicroSeriesPaletteStyleSelector_AreaHighBrushKind(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector) instance;
            return that.AreaHighBrushKind;
        }

        private void set_133_MicroSeriesPaletteStyleSelector_AreaHighBrushKind(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector) instance;
            that.AreaHighBrushKind = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind) Value;
        }

        private object get_134_MicroSeriesPaletteStyleSelector_AreaHighTintColor(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector) instance;
            return that.AreaHighTintColor;
        }

        private void set_134_MicroSeriesPaletteStyleSelector_AreaHighTintColor(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector) instance;
            that.AreaHighTintColor = (global::System.Nullable<global::Windows.UI.Color>) Value;
        }

        private object get_135_MicroSeriesPaletteStyleSelector_AreaLowBrushCustom(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector) instance;
            return that.AreaLowBrushCustom;
        }

        private void set_135_MicroSeriesPaletteStyleSelector_AreaLowBrushCustom(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector) instance;
            that.AreaLowBrushCustom = (global::Windows.UI.Xaml.Media.Brush) Value;
        }

        private object get_136_MicroSeriesPaletteStyleSelector_AreaLowBrushKind(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector) instance;
            return that.AreaLowBrushKind;
        }

        private void set_136_MicroSeriesPaletteStyleSelector_AreaLowBrushKind(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector) instance;
            that.AreaLowBrushKind = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind) Value;
        }

        private object get_137_MicroSeriesPaletteStyleSelector_AreaLowTintColor(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector) instance;
            return that.AreaLowTintColor;
        }

        private void set_137_MicroSeriesPaletteStyleSelector_AreaLowTintColor(object instance, object Value)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector) instance;
            that.AreaLowTintColor = (global::System.Nullable<global::Windows.UI.Color>) Value;
        }

        private object get_138_MicroSeriesPaletteStyleSelector_AreaNegativeBrushCustom(object instance)
        {
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector) instance;
            return that.AreaNegativeBrushCustom;
        }
    }
}
