using System;
using System.Diagnostics.CodeAnalysis;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;

namespace QuaneniaSoftware.MicroCharts_WindowsPhone_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private Windows.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            XamlMember xamlMember = null;
            switch (longMemberName)
            {
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot.BoxStyle":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot");
                    xamlMember = new XamlMember(this, "BoxStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_0_MicroBoxPlot_BoxStyle);
                    xamlMember.Setter = new Setter(set_0_MicroBoxPlot_BoxStyle);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot.MeanStyle":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot");
                    xamlMember = new XamlMember(this, "MeanStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_1_MicroBoxPlot_MeanStyle);
                    xamlMember.Setter = new Setter(set_1_MicroBoxPlot_MeanStyle);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot.MedianStyle":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot");
                    xamlMember = new XamlMember(this, "MedianStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_2_MicroBoxPlot_MedianStyle);
                    xamlMember.Setter = new Setter(set_2_MicroBoxPlot_MedianStyle);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot.OutlierStyle":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot");
                    xamlMember = new XamlMember(this, "OutlierStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_3_MicroBoxPlot_OutlierStyle);
                    xamlMember.Setter = new Setter(set_3_MicroBoxPlot_OutlierStyle);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot.WhiskerStyle":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot");
                    xamlMember = new XamlMember(this, "WhiskerStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_4_MicroBoxPlot_WhiskerStyle);
                    xamlMember.Setter = new Setter(set_4_MicroBoxPlot_WhiskerStyle);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot.AreOutliersVisible":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot");
                    xamlMember = new XamlMember(this, "AreOutliersVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_5_MicroBoxPlot_AreOutliersVisible);
                    xamlMember.Setter = new Setter(set_5_MicroBoxPlot_AreOutliersVisible);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot.IqrMultiplier":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot");
                    xamlMember = new XamlMember(this, "IqrMultiplier", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_6_MicroBoxPlot_IqrMultiplier);
                    xamlMember.Setter = new Setter(set_6_MicroBoxPlot_IqrMultiplier);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot.IsMeanVisible":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot");
                    xamlMember = new XamlMember(this, "IsMeanVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_7_MicroBoxPlot_IsMeanVisible);
                    xamlMember.Setter = new Setter(set_7_MicroBoxPlot_IsMeanVisible);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot.IsMedianVisible":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot");
                    xamlMember = new XamlMember(this, "IsMedianVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_8_MicroBoxPlot_IsMedianVisible);
                    xamlMember.Setter = new Setter(set_8_MicroBoxPlot_IsMedianVisible);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot.LegendStringFormat":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot");
                    xamlMember = new XamlMember(this, "LegendStringFormat", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_9_MicroBoxPlot_LegendStringFormat);
                    xamlMember.Setter = new Setter(set_9_MicroBoxPlot_LegendStringFormat);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot.Maximum":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot");
                    xamlMember = new XamlMember(this, "Maximum", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_10_MicroBoxPlot_Maximum);
                    xamlMember.Setter = new Setter(set_10_MicroBoxPlot_Maximum);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot.Minimum":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot");
                    xamlMember = new XamlMember(this, "Minimum", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_11_MicroBoxPlot_Minimum);
                    xamlMember.Setter = new Setter(set_11_MicroBoxPlot_Minimum);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot.Orientation":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot");
                    xamlMember = new XamlMember(this, "Orientation", "Windows.UI.Xaml.Controls.Orientation");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_12_MicroBoxPlot_Orientation);
                    xamlMember.Setter = new Setter(set_12_MicroBoxPlot_Orientation);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot.Values":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot");
                    xamlMember = new XamlMember(this, "Values", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_13_MicroBoxPlot_Values);
                    xamlMember.Setter = new Setter(set_13_MicroBoxPlot_Values);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot.WhiskerAscent":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot");
                    xamlMember = new XamlMember(this, "WhiskerAscent", "QuaneniaSoftware.UI.Xaml.Unit");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_14_MicroBoxPlot_WhiskerAscent);
                    xamlMember.Setter = new Setter(set_14_MicroBoxPlot_WhiskerAscent);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph.ComparativeMeasureAscent":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph");
                    xamlMember = new XamlMember(this, "ComparativeMeasureAscent", "QuaneniaSoftware.UI.Xaml.Unit");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_15_MicroBulletGraph_ComparativeMeasureAscent);
                    xamlMember.Setter = new Setter(set_15_MicroBulletGraph_ComparativeMeasureAscent);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph.ComparativeMeasureBrush":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph");
                    xamlMember = new XamlMember(this, "ComparativeMeasureBrush", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_16_MicroBulletGraph_ComparativeMeasureBrush);
                    xamlMember.Setter = new Setter(set_16_MicroBulletGraph_ComparativeMeasureBrush);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph.ComparativeMeasureExtent":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph");
                    xamlMember = new XamlMember(this, "ComparativeMeasureExtent", "QuaneniaSoftware.UI.Xaml.Unit");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_17_MicroBulletGraph_ComparativeMeasureExtent);
                    xamlMember.Setter = new Setter(set_17_MicroBulletGraph_ComparativeMeasureExtent);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph.ComparativeMeasureValue":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph");
                    xamlMember = new XamlMember(this, "ComparativeMeasureValue", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_18_MicroBulletGraph_ComparativeMeasureValue);
                    xamlMember.Setter = new Setter(set_18_MicroBulletGraph_ComparativeMeasureValue);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph.FeaturedMeasureAscent":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph");
                    xamlMember = new XamlMember(this, "FeaturedMeasureAscent", "QuaneniaSoftware.UI.Xaml.Unit");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_19_MicroBulletGraph_FeaturedMeasureAscent);
                    xamlMember.Setter = new Setter(set_19_MicroBulletGraph_FeaturedMeasureAscent);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph.FeaturedMeasureBrush":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph");
                    xamlMember = new XamlMember(this, "FeaturedMeasureBrush", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_20_MicroBulletGraph_FeaturedMeasureBrush);
                    xamlMember.Setter = new Setter(set_20_MicroBulletGraph_FeaturedMeasureBrush);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph.FeaturedMeasureValue":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph");
                    xamlMember = new XamlMember(this, "FeaturedMeasureValue", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_21_MicroBulletGraph_FeaturedMeasureValue);
                    xamlMember.Setter = new Setter(set_21_MicroBulletGraph_FeaturedMeasureValue);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph.LegendStringFormat":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph");
                    xamlMember = new XamlMember(this, "LegendStringFormat", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_22_MicroBulletGraph_LegendStringFormat);
                    xamlMember.Setter = new Setter(set_22_MicroBulletGraph_LegendStringFormat);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph.Maximum":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph");
                    xamlMember = new XamlMember(this, "Maximum", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_23_MicroBulletGraph_Maximum);
                    xamlMember.Setter = new Setter(set_23_MicroBulletGraph_Maximum);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph.Minimum":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph");
                    xamlMember = new XamlMember(this, "Minimum", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_24_MicroBulletGraph_Minimum);
                    xamlMember.Setter = new Setter(set_24_MicroBulletGraph_Minimum);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph.Orientation":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph");
                    xamlMember = new XamlMember(this, "Orientation", "Windows.UI.Xaml.Controls.Orientation");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_25_MicroBulletGraph_Orientation);
                    xamlMember.Setter = new Setter(set_25_MicroBulletGraph_Orientation);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph.ProjectedMeasureBrush":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph");
                    xamlMember = new XamlMember(this, "ProjectedMeasureBrush", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_26_MicroBulletGraph_ProjectedMeasureBrush);
                    xamlMember.Setter = new Setter(set_26_MicroBulletGraph_ProjectedMeasureBrush);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph.ProjectedMeasureValue":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph");
                    xamlMember = new XamlMember(this, "ProjectedMeasureValue", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_27_MicroBulletGraph_ProjectedMeasureValue);
                    xamlMember.Setter = new Setter(set_27_MicroBulletGraph_ProjectedMeasureValue);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph.QualitativeRanges":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph");
                    xamlMember = new XamlMember(this, "QualitativeRanges", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRangeCollection");
                    xamlMember.Getter = new Getter(get_28_MicroBulletGraph_QualitativeRanges);
                    xamlMember.SetIsReadOnly();
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange.Chart":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange");
                    xamlMember = new XamlMember(this, "Chart", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph");
                    xamlMember.Getter = new Getter(get_29_MicroQualitativeRange_Chart);
                    xamlMember.SetIsReadOnly();
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange.Value":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange");
                    xamlMember = new XamlMember(this, "Value", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_30_MicroQualitativeRange_Value);
                    xamlMember.Setter = new Setter(set_30_MicroQualitativeRange_Value);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph.ThemeBaseColor":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph");
                    xamlMember = new XamlMember(this, "ThemeBaseColor", "Windows.UI.Color");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_31_MicroBulletGraph_ThemeBaseColor);
                    xamlMember.Setter = new Setter(set_31_MicroBulletGraph_ThemeBaseColor);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart.LossStyle":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart");
                    xamlMember = new XamlMember(this, "LossStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_32_MicroCandlestickChart_LossStyle);
                    xamlMember.Setter = new Setter(set_32_MicroCandlestickChart_LossStyle);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart.CloseValue":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart");
                    xamlMember = new XamlMember(this, "CloseValue", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_33_MicroCandlestickChart_CloseValue);
                    xamlMember.Setter = new Setter(set_33_MicroCandlestickChart_CloseValue);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart.GainStyle":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart");
                    xamlMember = new XamlMember(this, "GainStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_34_MicroCandlestickChart_GainStyle);
                    xamlMember.Setter = new Setter(set_34_MicroCandlestickChart_GainStyle);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart.HighValue":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart");
                    xamlMember = new XamlMember(this, "HighValue", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_35_MicroCandlestickChart_HighValue);
                    xamlMember.Setter = new Setter(set_35_MicroCandlestickChart_HighValue);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart.LegendStringFormat":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart");
                    xamlMember = new XamlMember(this, "LegendStringFormat", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_36_MicroCandlestickChart_LegendStringFormat);
                    xamlMember.Setter = new Setter(set_36_MicroCandlestickChart_LegendStringFormat);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart.Maximum":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart");
                    xamlMember = new XamlMember(this, "Maximum", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_37_MicroCandlestickChart_Maximum);
                    xamlMember.Setter = new Setter(set_37_MicroCandlestickChart_Maximum);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart.LowValue":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart");
                    xamlMember = new XamlMember(this, "LowValue", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_38_MicroCandlestickChart_LowValue);
                    xamlMember.Setter = new Setter(set_38_MicroCandlestickChart_LowValue);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart.Minimum":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart");
                    xamlMember = new XamlMember(this, "Minimum", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_39_MicroCandlestickChart_Minimum);
                    xamlMember.Setter = new Setter(set_39_MicroCandlestickChart_Minimum);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart.Orientation":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart");
                    xamlMember = new XamlMember(this, "Orientation", "Windows.UI.Xaml.Controls.Orientation");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_40_MicroCandlestickChart_Orientation);
                    xamlMember.Setter = new Setter(set_40_MicroCandlestickChart_Orientation);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart.OpenValue":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart");
                    xamlMember = new XamlMember(this, "OpenValue", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_41_MicroCandlestickChart_OpenValue);
                    xamlMember.Setter = new Setter(set_41_MicroCandlestickChart_OpenValue);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarker.ShapeKind":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarker");
                    xamlMember = new XamlMember(this, "ShapeKind", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerShapeKind");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_42_MicroChartMarker_ShapeKind);
                    xamlMember.Setter = new Setter(set_42_MicroChartMarker_ShapeKind);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter.MarkerStyle":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter");
                    xamlMember = new XamlMember(this, "MarkerStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_43_MicroHeatMapPresenter_MarkerStyle);
                    xamlMember.Setter = new Setter(set_43_MicroHeatMapPresenter_MarkerStyle);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter.ColorMaximum":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter");
                    xamlMember = new XamlMember(this, "ColorMaximum", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_44_MicroHeatMapPresenter_ColorMaximum);
                    xamlMember.Setter = new Setter(set_44_MicroHeatMapPresenter_ColorMaximum);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter.ColorMinimum":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter");
                    xamlMember = new XamlMember(this, "ColorMinimum", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_45_MicroHeatMapPresenter_ColorMinimum);
                    xamlMember.Setter = new Setter(set_45_MicroHeatMapPresenter_ColorMinimum);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter.ColorValue":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter");
                    xamlMember = new XamlMember(this, "ColorValue", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_46_MicroHeatMapPresenter_ColorValue);
                    xamlMember.Setter = new Setter(set_46_MicroHeatMapPresenter_ColorValue);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter.GradientStops":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter");
                    xamlMember = new XamlMember(this, "GradientStops", "Windows.UI.Xaml.Media.GradientStopCollection");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_47_MicroHeatMapPresenter_GradientStops);
                    xamlMember.Setter = new Setter(set_47_MicroHeatMapPresenter_GradientStops);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter.IsSizingEnabled":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter");
                    xamlMember = new XamlMember(this, "IsSizingEnabled", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_48_MicroHeatMapPresenter_IsSizingEnabled);
                    xamlMember.Setter = new Setter(set_48_MicroHeatMapPresenter_IsSizingEnabled);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter.LegendStringFormat":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter");
                    xamlMember = new XamlMember(this, "LegendStringFormat", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_49_MicroHeatMapPresenter_LegendStringFormat);
                    xamlMember.Setter = new Setter(set_49_MicroHeatMapPresenter_LegendStringFormat);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter.SizeMaximum":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter");
                    xamlMember = new XamlMember(this, "SizeMaximum", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_50_MicroHeatMapPresenter_SizeMaximum);
                    xamlMember.Setter = new Setter(set_50_MicroHeatMapPresenter_SizeMaximum);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter.SizeMinimum":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter");
                    xamlMember = new XamlMember(this, "SizeMinimum", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_51_MicroHeatMapPresenter_SizeMinimum);
                    xamlMember.Setter = new Setter(set_51_MicroHeatMapPresenter_SizeMinimum);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter.SizeValue":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter");
                    xamlMember = new XamlMember(this, "SizeValue", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_52_MicroHeatMapPresenter_SizeValue);
                    xamlMember.Setter = new Setter(set_52_MicroHeatMapPresenter_SizeValue);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart.ItemsPanel":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart");
                    xamlMember = new XamlMember(this, "ItemsPanel", "Windows.UI.Xaml.Controls.ItemsPanelTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_53_MicroSegmentChart_ItemsPanel);
                    xamlMember.Setter = new Setter(set_53_MicroSegmentChart_ItemsPanel);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart.DecreaseCommand":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart");
                    xamlMember = new XamlMember(this, "DecreaseCommand", "System.Windows.Input.ICommand");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_54_MicroSegmentChart_DecreaseCommand);
                    xamlMember.SetIsReadOnly();
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart.IncreaseCommand":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart");
                    xamlMember = new XamlMember(this, "IncreaseCommand", "System.Windows.Input.ICommand");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_55_MicroSegmentChart_IncreaseCommand);
                    xamlMember.SetIsReadOnly();
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart.ItemContainerStyle":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart");
                    xamlMember = new XamlMember(this, "ItemContainerStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_56_MicroSegmentChart_ItemContainerStyle);
                    xamlMember.Setter = new Setter(set_56_MicroSegmentChart_ItemContainerStyle);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart.Total":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart");
                    xamlMember = new XamlMember(this, "Total", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_57_MicroSegmentChart_Total);
                    xamlMember.Setter = new Setter(set_57_MicroSegmentChart_Total);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart.Value":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart");
                    xamlMember = new XamlMember(this, "Value", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_58_MicroSegmentChart_Value);
                    xamlMember.Setter = new Setter(set_58_MicroSegmentChart_Value);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChartItem.HighlightedBackground":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChartItem");
                    xamlMember = new XamlMember(this, "HighlightedBackground", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_59_MicroSegmentChartItem_HighlightedBackground);
                    xamlMember.Setter = new Setter(set_59_MicroSegmentChartItem_HighlightedBackground);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChartItem.IsHighlighted":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChartItem");
                    xamlMember = new XamlMember(this, "IsHighlighted", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_60_MicroSegmentChartItem_IsHighlighted);
                    xamlMember.Setter = new Setter(set_60_MicroSegmentChartItem_IsHighlighted);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator.HigherTemplate":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator");
                    xamlMember = new XamlMember(this, "HigherTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_61_MicroTrendIndicator_HigherTemplate);
                    xamlMember.Setter = new Setter(set_61_MicroTrendIndicator_HigherTemplate);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator.LowerTemplate":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator");
                    xamlMember = new XamlMember(this, "LowerTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_62_MicroTrendIndicator_LowerTemplate);
                    xamlMember.Setter = new Setter(set_62_MicroTrendIndicator_LowerTemplate);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator.NeutralTemplate":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator");
                    xamlMember = new XamlMember(this, "NeutralTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_63_MicroTrendIndicator_NeutralTemplate);
                    xamlMember.Setter = new Setter(set_63_MicroTrendIndicator_NeutralTemplate);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator.OriginValue":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator");
                    xamlMember = new XamlMember(this, "OriginValue", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_64_MicroTrendIndicator_OriginValue);
                    xamlMember.Setter = new Setter(set_64_MicroTrendIndicator_OriginValue);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator.Value":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator");
                    xamlMember = new XamlMember(this, "Value", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_65_MicroTrendIndicator_Value);
                    xamlMember.Setter = new Setter(set_65_MicroTrendIndicator_Value);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart.Series":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart");
                    xamlMember = new XamlMember(this, "Series", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYSeriesCollection");
                    xamlMember.Getter = new Getter(get_66_MicroXYChart_Series);
                    xamlMember.SetIsReadOnly();
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase.LegendItemTemplate":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase");
                    xamlMember = new XamlMember(this, "LegendItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_67_MicroXYSeriesBase_LegendItemTemplate);
                    xamlMember.Setter = new Setter(set_67_MicroXYSeriesBase_LegendItemTemplate);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase.LegendMarkerStyle":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase");
                    xamlMember = new XamlMember(this, "LegendMarkerStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_68_MicroXYSeriesBase_LegendMarkerStyle);
                    xamlMember.Setter = new Setter(set_68_MicroXYSeriesBase_LegendMarkerStyle);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase.AggregationFactor":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase");
                    xamlMember = new XamlMember(this, "AggregationFactor", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_69_MicroXYSeriesBase_AggregationFactor);
                    xamlMember.Setter = new Setter(set_69_MicroXYSeriesBase_AggregationFactor);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase.Chart":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase");
                    xamlMember = new XamlMember(this, "Chart", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart");
                    xamlMember.Getter = new Getter(get_70_MicroXYSeriesBase_Chart);
                    xamlMember.SetIsReadOnly();
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase.DataPoints":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase");
                    xamlMember = new XamlMember(this, "DataPoints", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYDataPointCollectionView");
                    xamlMember.Getter = new Getter(get_71_MicroXYSeriesBase_DataPoints);
                    xamlMember.SetIsReadOnly();
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase.Description":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase");
                    xamlMember = new XamlMember(this, "Description", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_72_MicroXYSeriesBase_Description);
                    xamlMember.Setter = new Setter(set_72_MicroXYSeriesBase_Description);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase.IsAggregationEnabled":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase");
                    xamlMember = new XamlMember(this, "IsAggregationEnabled", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_73_MicroXYSeriesBase_IsAggregationEnabled);
                    xamlMember.Setter = new Setter(set_73_MicroXYSeriesBase_IsAggregationEnabled);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase.LegendStringFormat":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase");
                    xamlMember = new XamlMember(this, "LegendStringFormat", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_74_MicroXYSeriesBase_LegendStringFormat);
                    xamlMember.Setter = new Setter(set_74_MicroXYSeriesBase_LegendStringFormat);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase.MarkerFirstStyle":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase");
                    xamlMember = new XamlMember(this, "MarkerFirstStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_75_MicroXYSeriesBase_MarkerFirstStyle);
                    xamlMember.Setter = new Setter(set_75_MicroXYSeriesBase_MarkerFirstStyle);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase.MarkerHighStyle":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase");
                    xamlMember = new XamlMember(this, "MarkerHighStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_76_MicroXYSeriesBase_MarkerHighStyle);
                    xamlMember.Setter = new Setter(set_76_MicroXYSeriesBase_MarkerHighStyle);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase.MarkerLastStyle":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase");
                    xamlMember = new XamlMember(this, "MarkerLastStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_77_MicroXYSeriesBase_MarkerLastStyle);
                    xamlMember.Setter = new Setter(set_77_MicroXYSeriesBase_MarkerLastStyle);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase.MarkerLowStyle":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase");
                    xamlMember = new XamlMember(this, "MarkerLowStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_78_MicroXYSeriesBase_MarkerLowStyle);
                    xamlMember.Setter = new Setter(set_78_MicroXYSeriesBase_MarkerLowStyle);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase.MarkerNegativeStyle":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase");
                    xamlMember = new XamlMember(this, "MarkerNegativeStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_79_MicroXYSeriesBase_MarkerNegativeStyle);
                    xamlMember.Setter = new Setter(set_79_MicroXYSeriesBase_MarkerNegativeStyle);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase.MarkerStyle":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase");
                    xamlMember = new XamlMember(this, "MarkerStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_80_MicroXYSeriesBase_MarkerStyle);
                    xamlMember.Setter = new Setter(set_80_MicroXYSeriesBase_MarkerStyle);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase.MarkerStyleKinds":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase");
                    xamlMember = new XamlMember(this, "MarkerStyleKinds", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerStyleKinds");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_81_MicroXYSeriesBase_MarkerStyleKinds);
                    xamlMember.Setter = new Setter(set_81_MicroXYSeriesBase_MarkerStyleKinds);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase.PrimaryAggregationKind":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase");
                    xamlMember = new XamlMember(this, "PrimaryAggregationKind", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAggregationKind");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_82_MicroXYSeriesBase_PrimaryAggregationKind);
                    xamlMember.Setter = new Setter(set_82_MicroXYSeriesBase_PrimaryAggregationKind);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase.SecondaryAggregationKind":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase");
                    xamlMember = new XamlMember(this, "SecondaryAggregationKind", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAggregationKind");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_83_MicroXYSeriesBase_SecondaryAggregationKind);
                    xamlMember.Setter = new Setter(set_83_MicroXYSeriesBase_SecondaryAggregationKind);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase.StackKind":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase");
                    xamlMember = new XamlMember(this, "StackKind", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYSeriesStackKind");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_84_MicroXYSeriesBase_StackKind);
                    xamlMember.Setter = new Setter(set_84_MicroXYSeriesBase_StackKind);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase.XPath":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase");
                    xamlMember = new XamlMember(this, "XPath", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_85_MicroXYSeriesBase_XPath);
                    xamlMember.Setter = new Setter(set_85_MicroXYSeriesBase_XPath);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase.YPath":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase");
                    xamlMember = new XamlMember(this, "YPath", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_86_MicroXYSeriesBase_YPath);
                    xamlMember.Setter = new Setter(set_86_MicroXYSeriesBase_YPath);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroSeriesBase.Index":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroSeriesBase");
                    xamlMember = new XamlMember(this, "Index", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_87_MicroSeriesBase_Index);
                    xamlMember.SetIsReadOnly();
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroSeriesBase.ItemsSource":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroSeriesBase");
                    xamlMember = new XamlMember(this, "ItemsSource", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_88_MicroSeriesBase_ItemsSource);
                    xamlMember.Setter = new Setter(set_88_MicroSeriesBase_ItemsSource);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart.AxisBaselineStyle":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart");
                    xamlMember = new XamlMember(this, "AxisBaselineStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_89_MicroXYChart_AxisBaselineStyle);
                    xamlMember.Setter = new Setter(set_89_MicroXYChart_AxisBaselineStyle);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroChartBase.SeriesStyleSelector":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroChartBase");
                    xamlMember = new XamlMember(this, "SeriesStyleSelector", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSeriesStyleSelector");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_90_MicroChartBase_SeriesStyleSelector);
                    xamlMember.Setter = new Setter(set_90_MicroChartBase_SeriesStyleSelector);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart.AxisBaselineValue":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart");
                    xamlMember = new XamlMember(this, "AxisBaselineValue", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_91_MicroXYChart_AxisBaselineValue);
                    xamlMember.Setter = new Setter(set_91_MicroXYChart_AxisBaselineValue);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart.IsAxisBaselineVisible":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart");
                    xamlMember = new XamlMember(this, "IsAxisBaselineVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_92_MicroXYChart_IsAxisBaselineVisible);
                    xamlMember.Setter = new Setter(set_92_MicroXYChart_IsAxisBaselineVisible);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart.IsHotTrackingEnabled":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart");
                    xamlMember = new XamlMember(this, "IsHotTrackingEnabled", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_93_MicroXYChart_IsHotTrackingEnabled);
                    xamlMember.Setter = new Setter(set_93_MicroXYChart_IsHotTrackingEnabled);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart.Ranges":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart");
                    xamlMember = new XamlMember(this, "Ranges", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRangeCollection");
                    xamlMember.Getter = new Getter(get_94_MicroXYChart_Ranges);
                    xamlMember.SetIsReadOnly();
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange.Chart":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange");
                    xamlMember = new XamlMember(this, "Chart", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart");
                    xamlMember.Getter = new Getter(get_95_MicroXYRange_Chart);
                    xamlMember.SetIsReadOnly();
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange.Maximum":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange");
                    xamlMember = new XamlMember(this, "Maximum", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_96_MicroXYRange_Maximum);
                    xamlMember.Setter = new Setter(set_96_MicroXYRange_Maximum);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange.Minimum":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange");
                    xamlMember = new XamlMember(this, "Minimum", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_97_MicroXYRange_Minimum);
                    xamlMember.Setter = new Setter(set_97_MicroXYRange_Minimum);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange.Orientation":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange");
                    xamlMember = new XamlMember(this, "Orientation", "Windows.UI.Xaml.Controls.Orientation");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_98_MicroXYRange_Orientation);
                    xamlMember.Setter = new Setter(set_98_MicroXYRange_Orientation);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart.XAxisMaximum":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart");
                    xamlMember = new XamlMember(this, "XAxisMaximum", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_99_MicroXYChart_XAxisMaximum);
                    xamlMember.Setter = new Setter(set_99_MicroXYChart_XAxisMaximum);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart.XAxisMinimum":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart");
                    xamlMember = new XamlMember(this, "XAxisMinimum", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_100_MicroXYChart_XAxisMinimum);
                    xamlMember.Setter = new Setter(set_100_MicroXYChart_XAxisMinimum);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart.YAxisMaximum":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart");
                    xamlMember = new XamlMember(this, "YAxisMaximum", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_101_MicroXYChart_YAxisMaximum);
                    xamlMember.Setter = new Setter(set_101_MicroXYChart_YAxisMaximum);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart.YAxisMinimum":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart");
                    xamlMember = new XamlMember(this, "YAxisMinimum", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_102_MicroXYChart_YAxisMinimum);
                    xamlMember.Setter = new Setter(set_102_MicroXYChart_YAxisMinimum);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries.AreaNegativeStyle":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries");
                    xamlMember = new XamlMember(this, "AreaNegativeStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_103_MicroAreaSeries_AreaNegativeStyle);
                    xamlMember.Setter = new Setter(set_103_MicroAreaSeries_AreaNegativeStyle);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries.AreaStyle":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries");
                    xamlMember = new XamlMember(this, "AreaStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_104_MicroAreaSeries_AreaStyle);
                    xamlMember.Setter = new Setter(set_104_MicroAreaSeries_AreaStyle);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries.AreaStyleKinds":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries");
                    xamlMember = new XamlMember(this, "AreaStyleKinds", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeriesStyleKinds");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_105_MicroAreaSeries_AreaStyleKinds);
                    xamlMember.Setter = new Setter(set_105_MicroAreaSeries_AreaStyleKinds);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries.LineVisibility":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries");
                    xamlMember = new XamlMember(this, "LineVisibility", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroLineSeriesVisibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_106_MicroAreaSeries_LineVisibility);
                    xamlMember.Setter = new Setter(set_106_MicroAreaSeries_LineVisibility);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase.LineNegativeStyle":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase");
                    xamlMember = new XamlMember(this, "LineNegativeStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_107_MicroLineSeriesBase_LineNegativeStyle);
                    xamlMember.Setter = new Setter(set_107_MicroLineSeriesBase_LineNegativeStyle);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase.LineKind":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase");
                    xamlMember = new XamlMember(this, "LineKind", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYSeriesLineKind");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_108_MicroLineSeriesBase_LineKind);
                    xamlMember.Setter = new Setter(set_108_MicroLineSeriesBase_LineKind);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase.LineStyle":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase");
                    xamlMember = new XamlMember(this, "LineStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_109_MicroLineSeriesBase_LineStyle);
                    xamlMember.Setter = new Setter(set_109_MicroLineSeriesBase_LineStyle);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase.LineStyleKinds":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase");
                    xamlMember = new XamlMember(this, "LineStyleKinds", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroLineSeriesStyleKinds");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_110_MicroLineSeriesBase_LineStyleKinds);
                    xamlMember.Setter = new Setter(set_110_MicroLineSeriesBase_LineStyleKinds);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase.MarkerVisibility":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase");
                    xamlMember = new XamlMember(this, "MarkerVisibility", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerVisibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_111_MicroLineSeriesBase_MarkerVisibility);
                    xamlMember.Setter = new Setter(set_111_MicroLineSeriesBase_MarkerVisibility);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase.BarHighStyle":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase");
                    xamlMember = new XamlMember(this, "BarHighStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_112_MicroBarSeriesBase_BarHighStyle);
                    xamlMember.Setter = new Setter(set_112_MicroBarSeriesBase_BarHighStyle);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase.BarLowStyle":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase");
                    xamlMember = new XamlMember(this, "BarLowStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_113_MicroBarSeriesBase_BarLowStyle);
                    xamlMember.Setter = new Setter(set_113_MicroBarSeriesBase_BarLowStyle);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase.BarNegativeStyle":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase");
                    xamlMember = new XamlMember(this, "BarNegativeStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_114_MicroBarSeriesBase_BarNegativeStyle);
                    xamlMember.Setter = new Setter(set_114_MicroBarSeriesBase_BarNegativeStyle);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase.BarSpacing":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase");
                    xamlMember = new XamlMember(this, "BarSpacing", "QuaneniaSoftware.UI.Xaml.Unit");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_115_MicroBarSeriesBase_BarSpacing);
                    xamlMember.Setter = new Setter(set_115_MicroBarSeriesBase_BarSpacing);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase.BarStyle":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase");
                    xamlMember = new XamlMember(this, "BarStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_116_MicroBarSeriesBase_BarStyle);
                    xamlMember.Setter = new Setter(set_116_MicroBarSeriesBase_BarStyle);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase.BarStyleKinds":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase");
                    xamlMember = new XamlMember(this, "BarStyleKinds", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBarSeriesStyleKinds");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_117_MicroBarSeriesBase_BarStyleKinds);
                    xamlMember.Setter = new Setter(set_117_MicroBarSeriesBase_BarStyleKinds);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase.MarkerVisibility":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase");
                    xamlMember = new XamlMember(this, "MarkerVisibility", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerVisibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_118_MicroBarSeriesBase_MarkerVisibility);
                    xamlMember.Setter = new Setter(set_118_MicroBarSeriesBase_MarkerVisibility);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase.Orientation":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase");
                    xamlMember = new XamlMember(this, "Orientation", "Windows.UI.Xaml.Controls.Orientation");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_119_MicroBarSeriesBase_Orientation);
                    xamlMember.Setter = new Setter(set_119_MicroBarSeriesBase_Orientation);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroChartCanvas.X":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroChartCanvas");
                    xamlMember = new XamlMember(this, "X", "Double");
                    xamlMember.SetTargetTypeName("Windows.UI.Xaml.UIElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = new Getter(get_120_MicroChartCanvas_X);
                    xamlMember.Setter = new Setter(set_120_MicroChartCanvas_X);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroChartCanvas.Y":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroChartCanvas");
                    xamlMember = new XamlMember(this, "Y", "Double");
                    xamlMember.SetTargetTypeName("Windows.UI.Xaml.UIElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = new Getter(get_121_MicroChartCanvas_Y);
                    xamlMember.Setter = new Setter(set_121_MicroChartCanvas_Y);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroChartCanvas.ZIndex":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroChartCanvas");
                    xamlMember = new XamlMember(this, "ZIndex", "Int32");
                    xamlMember.SetTargetTypeName("Windows.UI.Xaml.UIElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = new Getter(get_122_MicroChartCanvas_ZIndex);
                    xamlMember.Setter = new Setter(set_122_MicroChartCanvas_ZIndex);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.Palette":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "Palette", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroPalette");
                    xamlMember.Getter = new Getter(get_123_MicroSeriesPaletteStyleSelector_Palette);
                    xamlMember.Setter = new Setter(set_123_MicroSeriesPaletteStyleSelector_Palette);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroPalette.BaseColors":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroPalette");
                    xamlMember = new XamlMember(this, "BaseColors", "System.Collections.ObjectModel.ObservableCollection`1<Windows.UI.Color>");
                    xamlMember.Getter = new Getter(get_124_MicroPalette_BaseColors);
                    xamlMember.SetIsReadOnly();
                    break;
                // Windows.UI.Color
                case "Windows.UI.Color.A":
                    _ = (XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                    xamlMember = new XamlMember(this, "A", "Byte");
                    xamlMember.Getter = new Getter(get_125_Color_A);
                    xamlMember.Setter = new Setter(set_125_Color_A);
                    break;
                case "Windows.UI.Color.B":
                    _ = (XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                    xamlMember = new XamlMember(this, "B", "Byte");
                    xamlMember.Getter = new Getter(get_126_Color_B);
                    xamlMember.Setter = new Setter(set_126_Color_B);
                    break;
                case "Windows.UI.Color.G":
                    _ = (XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                    xamlMember = new XamlMember(this, "G", "Byte");
                    xamlMember.Getter = new Getter(get_127_Color_G);
                    xamlMember.Setter = new Setter(set_127_Color_G);
                    break;
                case "Windows.UI.Color.R":
                    _ = (XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                    xamlMember = new XamlMember(this, "R", "Byte");
                    xamlMember.Getter = new Getter(get_128_Color_R);
                    xamlMember.Setter = new Setter(set_128_Color_R);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.AreaBrushCustom":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "AreaBrushCustom", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.Getter = new Getter(get_129_MicroSeriesPaletteStyleSelector_AreaBrushCustom);
                    xamlMember.Setter = new Setter(set_129_MicroSeriesPaletteStyleSelector_AreaBrushCustom);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.AreaBrushKind":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "AreaBrushKind", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind");
                    xamlMember.Getter = new Getter(get_130_MicroSeriesPaletteStyleSelector_AreaBrushKind);
                    xamlMember.Setter = new Setter(set_130_MicroSeriesPaletteStyleSelector_AreaBrushKind);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.AreaTintColor":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "AreaTintColor", "System.Nullable`1<Windows.UI.Color>");
                    xamlMember.Getter = new Getter(get_131_MicroSeriesPaletteStyleSelector_AreaTintColor);
                    xamlMember.Setter = new Setter(set_131_MicroSeriesPaletteStyleSelector_AreaTintColor);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.AreaHighBrushCustom":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "AreaHighBrushCustom", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.Getter = new Getter(get_132_MicroSeriesPaletteStyleSelector_AreaHighBrushCustom);
                    xamlMember.Setter = new Setter(set_132_MicroSeriesPaletteStyleSelector_AreaHighBrushCustom);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.AreaHighBrushKind":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "AreaHighBrushKind", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind");
                    xamlMember.Getter = new Getter(get_133_MicroSeriesPaletteStyleSelector_AreaHighBrushKind);
                    xamlMember.Setter = new Setter(set_133_MicroSeriesPaletteStyleSelector_AreaHighBrushKind);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.AreaHighTintColor":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "AreaHighTintColor", "System.Nullable`1<Windows.UI.Color>");
                    xamlMember.Getter = new Getter(get_134_MicroSeriesPaletteStyleSelector_AreaHighTintColor);
                    xamlMember.Setter = new Setter(set_134_MicroSeriesPaletteStyleSelector_AreaHighTintColor);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.AreaLowBrushCustom":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "AreaLowBrushCustom", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.Getter = new Getter(get_135_MicroSeriesPaletteStyleSelector_AreaLowBrushCustom);
                    xamlMember.Setter = new Setter(set_135_MicroSeriesPaletteStyleSelector_AreaLowBrushCustom);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.AreaLowBrushKind":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "AreaLowBrushKind", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind");
                    xamlMember.Getter = new Getter(get_136_MicroSeriesPaletteStyleSelector_AreaLowBrushKind);
                    xamlMember.Setter = new Setter(set_136_MicroSeriesPaletteStyleSelector_AreaLowBrushKind);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.AreaLowTintColor":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "AreaLowTintColor", "System.Nullable`1<Windows.UI.Color>");
                    xamlMember.Getter = new Getter(get_137_MicroSeriesPaletteStyleSelector_AreaLowTintColor);
                    xamlMember.Setter = new Setter(set_137_MicroSeriesPaletteStyleSelector_AreaLowTintColor);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.AreaNegativeBrushCustom":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "AreaNegativeBrushCustom", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.Getter = new Getter(get_138_MicroSeriesPaletteStyleSelector_AreaNegativeBrushCustom);
                    xamlMember.Setter = new Setter(set_138_MicroSeriesPaletteStyleSelector_AreaNegativeBrushCustom);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.AreaNegativeBrushKind":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "AreaNegativeBrushKind", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind");
                    xamlMember.Getter = new Getter(get_139_MicroSeriesPaletteStyleSelector_AreaNegativeBrushKind);
                    xamlMember.Setter = new Setter(set_139_MicroSeriesPaletteStyleSelector_AreaNegativeBrushKind);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.AreaNegativeTintColor":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "AreaNegativeTintColor", "System.Nullable`1<Windows.UI.Color>");
                    xamlMember.Getter = new Getter(get_140_MicroSeriesPaletteStyleSelector_AreaNegativeTintColor);
                    xamlMember.Setter = new Setter(set_140_MicroSeriesPaletteStyleSelector_AreaNegativeTintColor);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.LineBrushCustom":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "LineBrushCustom", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.Getter = new Getter(get_141_MicroSeriesPaletteStyleSelector_LineBrushCustom);
                    xamlMember.Setter = new Setter(set_141_MicroSeriesPaletteStyleSelector_LineBrushCustom);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.LineBrushKind":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "LineBrushKind", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind");
                    xamlMember.Getter = new Getter(get_142_MicroSeriesPaletteStyleSelector_LineBrushKind);
                    xamlMember.Setter = new Setter(set_142_MicroSeriesPaletteStyleSelector_LineBrushKind);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.LineTintColor":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "LineTintColor", "System.Nullable`1<Windows.UI.Color>");
                    xamlMember.Getter = new Getter(get_143_MicroSeriesPaletteStyleSelector_LineTintColor);
                    xamlMember.Setter = new Setter(set_143_MicroSeriesPaletteStyleSelector_LineTintColor);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.LineNegativeBrushCustom":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "LineNegativeBrushCustom", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.Getter = new Getter(get_144_MicroSeriesPaletteStyleSelector_LineNegativeBrushCustom);
                    xamlMember.Setter = new Setter(set_144_MicroSeriesPaletteStyleSelector_LineNegativeBrushCustom);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.LineNegativeBrushKind":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "LineNegativeBrushKind", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind");
                    xamlMember.Getter = new Getter(get_145_MicroSeriesPaletteStyleSelector_LineNegativeBrushKind);
                    xamlMember.Setter = new Setter(set_145_MicroSeriesPaletteStyleSelector_LineNegativeBrushKind);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.LineNegativeTintColor":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "LineNegativeTintColor", "System.Nullable`1<Windows.UI.Color>");
                    xamlMember.Getter = new Getter(get_146_MicroSeriesPaletteStyleSelector_LineNegativeTintColor);
                    xamlMember.Setter = new Setter(set_146_MicroSeriesPaletteStyleSelector_LineNegativeTintColor);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.MarkerBrushCustom":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "MarkerBrushCustom", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.Getter = new Getter(get_147_MicroSeriesPaletteStyleSelector_MarkerBrushCustom);
                    xamlMember.Setter = new Setter(set_147_MicroSeriesPaletteStyleSelector_MarkerBrushCustom);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.MarkerBrushKind":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "MarkerBrushKind", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind");
                    xamlMember.Getter = new Getter(get_148_MicroSeriesPaletteStyleSelector_MarkerBrushKind);
                    xamlMember.Setter = new Setter(set_148_MicroSeriesPaletteStyleSelector_MarkerBrushKind);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.MarkerTintColor":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "MarkerTintColor", "System.Nullable`1<Windows.UI.Color>");
                    xamlMember.Getter = new Getter(get_149_MicroSeriesPaletteStyleSelector_MarkerTintColor);
                    xamlMember.Setter = new Setter(set_149_MicroSeriesPaletteStyleSelector_MarkerTintColor);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.MarkerFirstBrushCustom":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "MarkerFirstBrushCustom", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.Getter = new Getter(get_150_MicroSeriesPaletteStyleSelector_MarkerFirstBrushCustom);
                    xamlMember.Setter = new Setter(set_150_MicroSeriesPaletteStyleSelector_MarkerFirstBrushCustom);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.MarkerFirstBrushKind":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "MarkerFirstBrushKind", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind");
                    xamlMember.Getter = new Getter(get_151_MicroSeriesPaletteStyleSelector_MarkerFirstBrushKind);
                    xamlMember.Setter = new Setter(set_151_MicroSeriesPaletteStyleSelector_MarkerFirstBrushKind);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.MarkerFirstTintColor":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "MarkerFirstTintColor", "System.Nullable`1<Windows.UI.Color>");
                    xamlMember.Getter = new Getter(get_152_MicroSeriesPaletteStyleSelector_MarkerFirstTintColor);
                    xamlMember.Setter = new Setter(set_152_MicroSeriesPaletteStyleSelector_MarkerFirstTintColor);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.MarkerHighBrushCustom":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "MarkerHighBrushCustom", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.Getter = new Getter(get_153_MicroSeriesPaletteStyleSelector_MarkerHighBrushCustom);
                    xamlMember.Setter = new Setter(set_153_MicroSeriesPaletteStyleSelector_MarkerHighBrushCustom);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.MarkerHighBrushKind":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "MarkerHighBrushKind", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind");
                    xamlMember.Getter = new Getter(get_154_MicroSeriesPaletteStyleSelector_MarkerHighBrushKind);
                    xamlMember.Setter = new Setter(set_154_MicroSeriesPaletteStyleSelector_MarkerHighBrushKind);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.MarkerHighTintColor":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "MarkerHighTintColor", "System.Nullable`1<Windows.UI.Color>");
                    xamlMember.Getter = new Getter(get_155_MicroSeriesPaletteStyleSelector_MarkerHighTintColor);
                    xamlMember.Setter = new Setter(set_155_MicroSeriesPaletteStyleSelector_MarkerHighTintColor);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.MarkerLastBrushCustom":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "MarkerLastBrushCustom", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.Getter = new Getter(get_156_MicroSeriesPaletteStyleSelector_MarkerLastBrushCustom);
                    xamlMember.Setter = new Setter(set_156_MicroSeriesPaletteStyleSelector_MarkerLastBrushCustom);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.MarkerLastBrushKind":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "MarkerLastBrushKind", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind");
                    xamlMember.Getter = new Getter(get_157_MicroSeriesPaletteStyleSelector_MarkerLastBrushKind);
                    xamlMember.Setter = new Setter(set_157_MicroSeriesPaletteStyleSelector_MarkerLastBrushKind);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.MarkerLastTintColor":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "MarkerLastTintColor", "System.Nullable`1<Windows.UI.Color>");
                    xamlMember.Getter = new Getter(get_158_MicroSeriesPaletteStyleSelector_MarkerLastTintColor);
                    xamlMember.Setter = new Setter(set_158_MicroSeriesPaletteStyleSelector_MarkerLastTintColor);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.MarkerLowBrushCustom":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "MarkerLowBrushCustom", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.Getter = new Getter(get_159_MicroSeriesPaletteStyleSelector_MarkerLowBrushCustom);
                    xamlMember.Setter = new Setter(set_159_MicroSeriesPaletteStyleSelector_MarkerLowBrushCustom);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.MarkerLowBrushKind":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "MarkerLowBrushKind", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind");
                    xamlMember.Getter = new Getter(get_160_MicroSeriesPaletteStyleSelector_MarkerLowBrushKind);
                    xamlMember.Setter = new Setter(set_160_MicroSeriesPaletteStyleSelector_MarkerLowBrushKind);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.MarkerLowTintColor":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "MarkerLowTintColor", "System.Nullable`1<Windows.UI.Color>");
                    xamlMember.Getter = new Getter(get_161_MicroSeriesPaletteStyleSelector_MarkerLowTintColor);
                    xamlMember.Setter = new Setter(set_161_MicroSeriesPaletteStyleSelector_MarkerLowTintColor);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.MarkerNegativeBrushCustom":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "MarkerNegativeBrushCustom", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.Getter = new Getter(get_162_MicroSeriesPaletteStyleSelector_MarkerNegativeBrushCustom);
                    xamlMember.Setter = new Setter(set_162_MicroSeriesPaletteStyleSelector_MarkerNegativeBrushCustom);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.MarkerNegativeBrushKind":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "MarkerNegativeBrushKind", "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind");
                    xamlMember.Getter = new Getter(get_163_MicroSeriesPaletteStyleSelector_MarkerNegativeBrushKind);
                    xamlMember.Setter = new Setter(set_163_MicroSeriesPaletteStyleSelector_MarkerNegativeBrushKind);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.MarkerNegativeTintColor":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "MarkerNegativeTintColor", "System.Nullable`1<Windows.UI.Color>");
                    xamlMember.Getter = new Getter(get_164_MicroSeriesPaletteStyleSelector_MarkerNegativeTintColor);
                    xamlMember.Setter = new Setter(set_164_MicroSeriesPaletteStyleSelector_MarkerNegativeTintColor);
                    break;
                // QuaneniaSoftware.UI.Xaml.Shapes.Triangle
                case "QuaneniaSoftware.UI.Xaml.Shapes.Triangle.ApexSide":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Shapes.Triangle");
                    xamlMember = new XamlMember(this, "ApexSide", "QuaneniaSoftware.UI.Xaml.Controls.Side");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_165_Triangle_ApexSide);
                    xamlMember.Setter = new Setter(set_165_Triangle_ApexSide);
                    break;
                case "QuaneniaSoftware.UI.Xaml.Shapes.Triangle.IsClosed":
                    _ = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Shapes.Triangle");
                    xamlMember = new XamlMember(this, "IsClosed", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new Getter(get_166_Triangle_IsClosed);
                    xamlMember.Setter = new Setter(set_166_Triangle_IsClosed);
                    break;
            }
            return xamlMember;
        }
    }
}
