#pragma warning disable 1591

namespace QuaneniaSoftware.MicroCharts_WindowsPhone_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        // Property Getters for Type 'MicroHeatMapPresenter'
        private object get_45_MicroHeatMapPresenter_ColorMinimum(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter)instance;
            return that.ColorMinimum;
        }
        private object get_46_MicroHeatMapPresenter_ColorValue(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter)instance;
            return that.ColorValue;
        }
        private object get_47_MicroHeatMapPresenter_GradientStops(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter)instance;
            return that.GradientStops;
        }
        private object get_48_MicroHeatMapPresenter_IsSizingEnabled(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter)instance;
            return that.IsSizingEnabled;
        }
        private object get_49_MicroHeatMapPresenter_LegendStringFormat(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter)instance;
            return that.LegendStringFormat;
        }
        private object get_50_MicroHeatMapPresenter_SizeMaximum(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter)instance;
            return that.SizeMaximum;
        }
        private object get_51_MicroHeatMapPresenter_SizeMinimum(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter)instance;
            return that.SizeMinimum;
        }
        private object get_52_MicroHeatMapPresenter_SizeValue(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter)instance;
            return that.SizeValue;
        }

        // Property Setters for Type 'MicroHeatMapPresenter'
        private void set_45_MicroHeatMapPresenter_ColorMinimum(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter)instance;
            that.ColorMinimum = (double)Value;
        }
        private void set_46_MicroHeatMapPresenter_ColorValue(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter)instance;
            that.ColorValue = (double)Value;
        }
        private void set_47_MicroHeatMapPresenter_GradientStops(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter)instance;
            that.GradientStops = (global::Windows.UI.Xaml.Media.GradientStopCollection)Value;
        }
        private void set_48_MicroHeatMapPresenter_IsSizingEnabled(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter)instance;
            that.IsSizingEnabled = (bool)Value;
        }
        private void set_49_MicroHeatMapPresenter_LegendStringFormat(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter)instance;
            that.LegendStringFormat = (string)Value;
        }
        private void set_50_MicroHeatMapPresenter_SizeMaximum(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter)instance;
            that.SizeMaximum = (double)Value;
        }
        private void set_51_MicroHeatMapPresenter_SizeMinimum(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter)instance;
            that.SizeMinimum = (double)Value;
        }
        private void set_52_MicroHeatMapPresenter_SizeValue(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter)instance;
            that.SizeValue = (double)Value;
        }

        // Property Getters for Type 'MicroSegmentChart'
        private object get_53_MicroSegmentChart_ItemsPanel(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart)instance;
            return that.ItemsPanel;
        }
        private object get_54_MicroSegmentChart_DecreaseCommand(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart)instance;
            return that.DecreaseCommand;
        }
        private object get_55_MicroSegmentChart_IncreaseCommand(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart)instance;
            return that.IncreaseCommand;
        }
        private object get_56_MicroSegmentChart_ItemContainerStyle(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart)instance;
            return that.ItemContainerStyle;
        }
        private object get_57_MicroSegmentChart_Total(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart)instance;
            return that.Total;
        }
        private object get_58_MicroSegmentChart_Value(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart)instance;
            return that.Value;
        }

        // Property Setters for Type 'MicroSegmentChart'
        private void set_53_MicroSegmentChart_ItemsPanel(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart)instance;
            that.ItemsPanel = (global::Windows.UI.Xaml.Controls.ItemsPanelTemplate)Value;
        }
        private void set_56_MicroSegmentChart_ItemContainerStyle(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart)instance;
            that.ItemContainerStyle = (global::Windows.UI.Xaml.Style)Value;
        }
        private void set_57_MicroSegmentChart_Total(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart)instance;
            that.Total = (int)Value;
        }
        private void set_58_MicroSegmentChart_Value(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart)instance;
            that.Value = (int)Value;
        }

        // Property Getters for Type 'MicroSegmentChartItem'
        private object get_59_MicroSegmentChartItem_HighlightedBackground(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChartItem that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChartItem)instance;
            return that.HighlightedBackground;
        }
        private object get_60_MicroSegmentChartItem_IsHighlighted(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChartItem that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChartItem)instance;
            return that.IsHighlighted;
        }

        // Property Setters for Type 'MicroSegmentChartItem'
        private void set_59_MicroSegmentChartItem_HighlightedBackground(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChartItem that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChartItem)instance;
            that.HighlightedBackground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private void set_60_MicroSegmentChartItem_IsHighlighted(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChartItem that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChartItem)instance;
            that.IsHighlighted = (bool)Value;
        }

        // Property Getters for Type 'MicroTrendIndicator'
        private object get_61_MicroTrendIndicator_HigherTemplate(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator)instance;
            return that.HigherTemplate;
        }
        private object get_62_MicroTrendIndicator_LowerTemplate(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator)instance;
            return that.LowerTemplate;
        }
        private object get_63_MicroTrendIndicator_NeutralTemplate(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator)instance;
            return that.NeutralTemplate;
        }
        private object get_64_MicroTrendIndicator_OriginValue(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator)instance;
            return that.OriginValue;
        }
        private object get_65_MicroTrendIndicator_Value(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator)instance;
            return that.Value;
        }

        // Property Setters for Type 'MicroTrendIndicator'
        private void set_61_MicroTrendIndicator_HigherTemplate(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator)instance;
            that.HigherTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
        private void set_62_MicroTrendIndicator_LowerTemplate(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator)instance;
            that.LowerTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
        private void set_63_MicroTrendIndicator_NeutralTemplate(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator)instance;
            that.NeutralTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
        private void set_64_MicroTrendIndicator_OriginValue(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator)instance;
            that.OriginValue = (double)Value;
        }
        private void set_65_MicroTrendIndicator_Value(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator)instance;
            that.Value = (double)Value;
        }

        // Property Getters for Type 'MicroXYChart'
        private object get_66_MicroXYChart_Series(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart)instance;
            return that.Series;
        }

        // Property Getters for Type 'MicroXYSeriesBase'
        private object get_67_MicroXYSeriesBase_LegendItemTemplate(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            return that.LegendItemTemplate;
        }
        private object get_68_MicroXYSeriesBase_LegendMarkerStyle(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            return that.LegendMarkerStyle;
        }
        private object get_69_MicroXYSeriesBase_AggregationFactor(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            return that.AggregationFactor;
        }
        private object get_70_MicroXYSeriesBase_Chart(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            return that.Chart;
        }
        private object get_71_MicroXYSeriesBase_DataPoints(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            return that.DataPoints;
        }
        private object get_72_MicroXYSeriesBase_Description(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            return that.Description;
        }
        private object get_73_MicroXYSeriesBase_IsAggregationEnabled(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            return that.IsAggregationEnabled;
        }
        private object get_74_MicroXYSeriesBase_LegendStringFormat(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            return that.LegendStringFormat;
        }
        private object get_75_MicroXYSeriesBase_MarkerFirstStyle(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            return that.MarkerFirstStyle;
        }
        private object get_76_MicroXYSeriesBase_MarkerHighStyle(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            return that.MarkerHighStyle;
        }
        private object get_77_MicroXYSeriesBase_MarkerLastStyle(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            return that.MarkerLastStyle;
        }
        private object get_78_MicroXYSeriesBase_MarkerLowStyle(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            return that.MarkerLowStyle;
        }
        private object get_79_MicroXYSeriesBase_MarkerNegativeStyle(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            return that.MarkerNegativeStyle;
        }
        private object get_80_MicroXYSeriesBase_MarkerStyle(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            return that.MarkerStyle;
        }
        private object get_81_MicroXYSeriesBase_MarkerStyleKinds(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            return that.MarkerStyleKinds;
        }
        private object get_82_MicroXYSeriesBase_PrimaryAggregationKind(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            return that.PrimaryAggregationKind;
        }
        private object get_83_MicroXYSeriesBase_SecondaryAggregationKind(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            return that.SecondaryAggregationKind;
        }
        private object get_84_MicroXYSeriesBase_StackKind(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            return that.StackKind;
        }
        private object get_85_MicroXYSeriesBase_XPath(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            return that.XPath;
        }
        private object get_86_MicroXYSeriesBase_YPath(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            return that.YPath;
        }

        // Property Setters for Type 'MicroXYSeriesBase'
        private void set_67_MicroXYSeriesBase_LegendItemTemplate(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            that.LegendItemTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
        private void set_68_MicroXYSeriesBase_LegendMarkerStyle(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            that.LegendMarkerStyle = (global::Windows.UI.Xaml.Style)Value;
        }
        private void set_69_MicroXYSeriesBase_AggregationFactor(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            that.AggregationFactor = (double)Value;
        }
        private void set_72_MicroXYSeriesBase_Description(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            that.Description = (string)Value;
        }
        private void set_73_MicroXYSeriesBase_IsAggregationEnabled(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            that.IsAggregationEnabled = (bool)Value;
        }
        private void set_74_MicroXYSeriesBase_LegendStringFormat(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            that.LegendStringFormat = (string)Value;
        }
        private void set_75_MicroXYSeriesBase_MarkerFirstStyle(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            that.MarkerFirstStyle = (global::Windows.UI.Xaml.Style)Value;
        }
        private void set_76_MicroXYSeriesBase_MarkerHighStyle(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            that.MarkerHighStyle = (global::Windows.UI.Xaml.Style)Value;
        }
        private void set_77_MicroXYSeriesBase_MarkerLastStyle(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            that.MarkerLastStyle = (global::Windows.UI.Xaml.Style)Value;
        }
        private void set_78_MicroXYSeriesBase_MarkerLowStyle(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            that.MarkerLowStyle = (global::Windows.UI.Xaml.Style)Value;
        }
        private void set_79_MicroXYSeriesBase_MarkerNegativeStyle(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            that.MarkerNegativeStyle = (global::Windows.UI.Xaml.Style)Value;
        }
        private void set_80_MicroXYSeriesBase_MarkerStyle(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            that.MarkerStyle = (global::Windows.UI.Xaml.Style)Value;
        }
        private void set_81_MicroXYSeriesBase_MarkerStyleKinds(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            that.MarkerStyleKinds = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerStyleKinds)Value;
        }
        private void set_82_MicroXYSeriesBase_PrimaryAggregationKind(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            that.PrimaryAggregationKind = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAggregationKind)Value;
        }
        private void set_83_MicroXYSeriesBase_SecondaryAggregationKind(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            that.SecondaryAggregationKind = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAggregationKind)Value;
        }
        private void set_84_MicroXYSeriesBase_StackKind(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            that.StackKind = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYSeriesStackKind)Value;
        }
        private void set_85_MicroXYSeriesBase_XPath(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            that.XPath = (string)Value;
        }
        private void set_86_MicroXYSeriesBase_YPath(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)instance;
            that.YPath = (string)Value;
        }

        // Property Getters for Type 'MicroSeriesBase'
        private object get_87_MicroSeriesBase_Index(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroSeriesBase)instance;
            return that.Index;
        }
        private object get_88_MicroSeriesBase_ItemsSource(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroSeriesBase)instance;
            return that.ItemsSource;
        }

        // Property Setters for Type 'MicroSeriesBase'
        private void set_88_MicroSeriesBase_ItemsSource(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroSeriesBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroSeriesBase)instance;
            that.ItemsSource = (object)Value;
        }

        // Property Getters for Type 'MicroXYChart'
        private object get_89_MicroXYChart_AxisBaselineStyle(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart)instance;
            return that.AxisBaselineStyle;
        }
        private object get_90_MicroChartBase_SeriesStyleSelector(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroChartBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroChartBase)instance;
            return that.SeriesStyleSelector;
        }
        private object get_91_MicroXYChart_AxisBaselineValue(object instance)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart)instance;
            return that.AxisBaselineValue;
        }

        // Property Setters for Type 'MicroXYChart'
        private void set_89_MicroXYChart_AxisBaselineStyle(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart)instance;
            that.AxisBaselineStyle = (global::Windows.UI.Xaml.Style)Value;
        }
        private void set_90_MicroChartBase_SeriesStyleSelector(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroChartBase that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroChartBase)instance;
            that.SeriesStyleSelector = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSeriesStyleSelector)Value;
        }
        private void set_91_MicroXYChart_AxisBaselineValue(object instance, object Value)
        {
            QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart that = (QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart)instance;
            that.AxisBaselineValue = (object)Value;
        }
    }
}

#pragma warning restore 1591
