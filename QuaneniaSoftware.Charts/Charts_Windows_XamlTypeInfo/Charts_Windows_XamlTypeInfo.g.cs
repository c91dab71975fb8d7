#pragma warning disable 6504

namespace QuaneniaSoftware.Charts_Windows_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
       private Windows.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            XamlMember xamlMember = null;
 
            switch(longMemberName)
            {
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarker.ShapeKind":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarker");
                    xamlMember = new XamlMember(this, "ShapeKind", "QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerShapeKind");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_0_ChartMarker_ShapeKind;
                    xamlMember.Setter = set_0_ChartMarker_ShapeKind;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.DataPointLabel.DesiredPosition":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.DataPointLabel");
                    xamlMember = new XamlMember(this, "DesiredPosition", "Windows.Foundation.Point");
                    xamlMember.Getter = get_1_DataPointLabel_DesiredPosition;
                    xamlMember.Setter = set_1_DataPointLabel_DesiredPosition;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.DataPointLabel.SeriesDefaultBrush":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.DataPointLabel");
                    xamlMember = new XamlMember(this, "SeriesDefaultBrush", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_2_DataPointLabel_SeriesDefaultBrush;
                    xamlMember.Setter = set_2_DataPointLabel_SeriesDefaultBrush;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.DataPointLabel.Text":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.DataPointLabel");
                    xamlMember = new XamlMember(this, "Text", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_3_DataPointLabel_Text;
                    xamlMember.Setter = set_3_DataPointLabel_Text;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.DataPointLabel.WasMouseInsideBounds":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.DataPointLabel");
                    xamlMember = new XamlMember(this, "WasMouseInsideBounds", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_4_DataPointLabel_WasMouseInsideBounds;
                    xamlMember.Setter = set_4_DataPointLabel_WasMouseInsideBounds;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.DataPointLabeler.LabelCollisionMode":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.DataPointLabeler");
                    xamlMember = new XamlMember(this, "LabelCollisionMode", "QuaneniaSoftware.UI.Xaml.Controls.Charts.LabelCollisionMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_5_DataPointLabeler_LabelCollisionMode;
                    xamlMember.Setter = set_5_DataPointLabeler_LabelCollisionMode;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.DataPointLabeler.LabelExcess":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.DataPointLabeler");
                    xamlMember = new XamlMember(this, "LabelExcess", "Windows.UI.Xaml.Thickness");
                    xamlMember.Getter = get_6_DataPointLabeler_LabelExcess;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.DataPointLabeler.PlotMargin":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.DataPointLabeler");
                    xamlMember = new XamlMember(this, "PlotMargin", "Windows.UI.Xaml.Thickness");
                    xamlMember.Getter = get_7_DataPointLabeler_PlotMargin;
                    xamlMember.Setter = set_7_DataPointLabeler_PlotMargin;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual.LineMajorBrush":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual");
                    xamlMember = new XamlMember(this, "LineMajorBrush", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_8_GridVisual_LineMajorBrush;
                    xamlMember.Setter = set_8_GridVisual_LineMajorBrush;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual.LineMinorBrush":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual");
                    xamlMember = new XamlMember(this, "LineMinorBrush", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_9_GridVisual_LineMinorBrush;
                    xamlMember.Setter = set_9_GridVisual_LineMinorBrush;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual.LineMajorVisibility":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual");
                    xamlMember = new XamlMember(this, "LineMajorVisibility", "QuaneniaSoftware.UI.Xaml.Controls.Charts.GridLineVisibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_10_GridVisual_LineMajorVisibility;
                    xamlMember.Setter = set_10_GridVisual_LineMajorVisibility;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual.LineMinorVisibility":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual");
                    xamlMember = new XamlMember(this, "LineMinorVisibility", "QuaneniaSoftware.UI.Xaml.Controls.Charts.GridLineVisibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_11_GridVisual_LineMinorVisibility;
                    xamlMember.Setter = set_11_GridVisual_LineMinorVisibility;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual.StripeVisibility":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual");
                    xamlMember = new XamlMember(this, "StripeVisibility", "QuaneniaSoftware.UI.Xaml.Controls.Charts.GridStripeVisibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_12_GridVisual_StripeVisibility;
                    xamlMember.Setter = set_12_GridVisual_StripeVisibility;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual.StripeAlternatingBrush":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual");
                    xamlMember = new XamlMember(this, "StripeAlternatingBrush", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_13_GridVisual_StripeAlternatingBrush;
                    xamlMember.Setter = set_13_GridVisual_StripeAlternatingBrush;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual.StripeBrush":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual");
                    xamlMember = new XamlMember(this, "StripeBrush", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_14_GridVisual_StripeBrush;
                    xamlMember.Setter = set_14_GridVisual_StripeBrush;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart.Series":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart");
                    xamlMember = new XamlMember(this, "Series", "System.Collections.ObjectModel.ObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries>");
                    xamlMember.Getter = get_15_PieChart_Series;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.AreChildLabelsVisible":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "AreChildLabelsVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_16_PieSeries_AreChildLabelsVisible;
                    xamlMember.Setter = set_16_PieSeries_AreChildLabelsVisible;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.AreChildrenVisibleInLegend":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "AreChildrenVisibleInLegend", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_17_PieSeries_AreChildrenVisibleInLegend;
                    xamlMember.Setter = set_17_PieSeries_AreChildrenVisibleInLegend;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.AreLabelsVisible":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "AreLabelsVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_18_PieSeries_AreLabelsVisible;
                    xamlMember.Setter = set_18_PieSeries_AreLabelsVisible;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.ChildLabelBrush":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "ChildLabelBrush", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_19_PieSeries_ChildLabelBrush;
                    xamlMember.Setter = set_19_PieSeries_ChildLabelBrush;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.ChildLabelPosition":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "ChildLabelPosition", "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSliceLabelPosition");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_20_PieSeries_ChildLabelPosition;
                    xamlMember.Setter = set_20_PieSeries_ChildLabelPosition;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.ChildLabelStyle":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "ChildLabelStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_21_PieSeries_ChildLabelStyle;
                    xamlMember.Setter = set_21_PieSeries_ChildLabelStyle;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.ChildSliceLabelFormat":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "ChildSliceLabelFormat", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_22_PieSeries_ChildSliceLabelFormat;
                    xamlMember.Setter = set_22_PieSeries_ChildSliceLabelFormat;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.ChildSliceLabelFunc":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "ChildSliceLabelFunc", "System.Func`4<Double, Object, String, String>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_23_PieSeries_ChildSliceLabelFunc;
                    xamlMember.Setter = set_23_PieSeries_ChildSliceLabelFunc;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.ChildSliceTitlePath":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "ChildSliceTitlePath", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_24_PieSeries_ChildSliceTitlePath;
                    xamlMember.Setter = set_24_PieSeries_ChildSliceTitlePath;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.ChildSliceValuePath":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "ChildSliceValuePath", "String");
                    xamlMember.Getter = get_25_PieSeries_ChildSliceValuePath;
                    xamlMember.Setter = set_25_PieSeries_ChildSliceValuePath;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.ChildrenLength":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "ChildrenLength", "Double");
                    xamlMember.Getter = get_26_PieSeries_ChildrenLength;
                    xamlMember.Setter = set_26_PieSeries_ChildrenLength;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.ChildrenPath":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "ChildrenPath", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_27_PieSeries_ChildrenPath;
                    xamlMember.Setter = set_27_PieSeries_ChildrenPath;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.ChildrenPosition":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "ChildrenPosition", "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeriesChildPosition");
                    xamlMember.Getter = get_28_PieSeries_ChildrenPosition;
                    xamlMember.Setter = set_28_PieSeries_ChildrenPosition;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.IsOtherThresholdPercent":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "IsOtherThresholdPercent", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_29_PieSeries_IsOtherThresholdPercent;
                    xamlMember.Setter = set_29_PieSeries_IsOtherThresholdPercent;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.IsVisibleInLegend":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "IsVisibleInLegend", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_30_PieSeries_IsVisibleInLegend;
                    xamlMember.Setter = set_30_PieSeries_IsVisibleInLegend;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.ItemsSource":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "ItemsSource", "System.Collections.IEnumerable");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_31_PieSeries_ItemsSource;
                    xamlMember.Setter = set_31_PieSeries_ItemsSource;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.LabelBrush":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "LabelBrush", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_32_PieSeries_LabelBrush;
                    xamlMember.Setter = set_32_PieSeries_LabelBrush;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.LabelInsideFitMode":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "LabelInsideFitMode", "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSliceLabelInsideFitMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_33_PieSeries_LabelInsideFitMode;
                    xamlMember.Setter = set_33_PieSeries_LabelInsideFitMode;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.LabelPosition":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "LabelPosition", "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSliceLabelPosition");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_34_PieSeries_LabelPosition;
                    xamlMember.Setter = set_34_PieSeries_LabelPosition;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.LabelStyle":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "LabelStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_35_PieSeries_LabelStyle;
                    xamlMember.Setter = set_35_PieSeries_LabelStyle;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.Length":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "Length", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_36_PieSeries_Length;
                    xamlMember.Setter = set_36_PieSeries_Length;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.OtherThreshold":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "OtherThreshold", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_37_PieSeries_OtherThreshold;
                    xamlMember.Setter = set_37_PieSeries_OtherThreshold;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.SliceLabelFormat":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "SliceLabelFormat", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_38_PieSeries_SliceLabelFormat;
                    xamlMember.Setter = set_38_PieSeries_SliceLabelFormat;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.SliceLabelFunc":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "SliceLabelFunc", "System.Func`4<Double, Object, String, String>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_39_PieSeries_SliceLabelFunc;
                    xamlMember.Setter = set_39_PieSeries_SliceLabelFunc;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.SliceStyleSelector":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "SliceStyleSelector", "QuaneniaSoftware.UI.Xaml.Controls.Charts.IPieSliceStyleSelector");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_40_PieSeries_SliceStyleSelector;
                    xamlMember.Setter = set_40_PieSeries_SliceStyleSelector;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.SliceTitlePath":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "SliceTitlePath", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_41_PieSeries_SliceTitlePath;
                    xamlMember.Setter = set_41_PieSeries_SliceTitlePath;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries.SliceValuePath":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries");
                    xamlMember = new XamlMember(this, "SliceValuePath", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_42_PieSeries_SliceValuePath;
                    xamlMember.Setter = set_42_PieSeries_SliceValuePath;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart.IsLegendVisible":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart");
                    xamlMember = new XamlMember(this, "IsLegendVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_43_PieChart_IsLegendVisible;
                    xamlMember.Setter = set_43_PieChart_IsLegendVisible;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart.LegendHorizontalPosition":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart");
                    xamlMember = new XamlMember(this, "LegendHorizontalPosition", "QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendHorizontalPosition");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_44_PieChart_LegendHorizontalPosition;
                    xamlMember.Setter = set_44_PieChart_LegendHorizontalPosition;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart.LegendMargin":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart");
                    xamlMember = new XamlMember(this, "LegendMargin", "Windows.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_45_PieChart_LegendMargin;
                    xamlMember.Setter = set_45_PieChart_LegendMargin;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart.LegendStyle":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart");
                    xamlMember = new XamlMember(this, "LegendStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_46_PieChart_LegendStyle;
                    xamlMember.Setter = set_46_PieChart_LegendStyle;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart.LegendVerticalPosition":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart");
                    xamlMember = new XamlMember(this, "LegendVerticalPosition", "QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendVerticalPosition");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_47_PieChart_LegendVerticalPosition;
                    xamlMember.Setter = set_47_PieChart_LegendVerticalPosition;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart.TetherBrush":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart");
                    xamlMember = new XamlMember(this, "TetherBrush", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_48_PieChart_TetherBrush;
                    xamlMember.Setter = set_48_PieChart_TetherBrush;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.CollisionPolygon":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice");
                    xamlMember = new XamlMember(this, "CollisionPolygon", "System.Collections.Generic.IEnumerable`1<Windows.Foundation.Point>");
                    xamlMember.Getter = get_49_PieSlice_CollisionPolygon;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.DrawingBounds":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice");
                    xamlMember = new XamlMember(this, "DrawingBounds", "Windows.Foundation.Rect");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_50_PieSlice_DrawingBounds;
                    xamlMember.Setter = set_50_PieSlice_DrawingBounds;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.EndAngle":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice");
                    xamlMember = new XamlMember(this, "EndAngle", "Double");
                    xamlMember.Getter = get_51_PieSlice_EndAngle;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.HoleRadius":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice");
                    xamlMember = new XamlMember(this, "HoleRadius", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_52_PieSlice_HoleRadius;
                    xamlMember.Setter = set_52_PieSlice_HoleRadius;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.LabelPosition":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice");
                    xamlMember = new XamlMember(this, "LabelPosition", "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSliceLabelPosition");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_53_PieSlice_LabelPosition;
                    xamlMember.Setter = set_53_PieSlice_LabelPosition;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.OriginalItems":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice");
                    xamlMember = new XamlMember(this, "OriginalItems", "System.Collections.Generic.IList`1<Object>");
                    xamlMember.Getter = get_54_PieSlice_OriginalItems;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.PathData":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice");
                    xamlMember = new XamlMember(this, "PathData", "Windows.UI.Xaml.Media.Geometry");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_55_PieSlice_PathData;
                    xamlMember.Setter = set_55_PieSlice_PathData;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.Percentage":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice");
                    xamlMember = new XamlMember(this, "Percentage", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_56_PieSlice_Percentage;
                    xamlMember.Setter = set_56_PieSlice_Percentage;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.Radius":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice");
                    xamlMember = new XamlMember(this, "Radius", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_57_PieSlice_Radius;
                    xamlMember.Setter = set_57_PieSlice_Radius;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.StartAngle":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice");
                    xamlMember = new XamlMember(this, "StartAngle", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_58_PieSlice_StartAngle;
                    xamlMember.Setter = set_58_PieSlice_StartAngle;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.Title":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice");
                    xamlMember = new XamlMember(this, "Title", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_59_PieSlice_Title;
                    xamlMember.Setter = set_59_PieSlice_Title;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.Values":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice");
                    xamlMember = new XamlMember(this, "Values", "System.Collections.Generic.IList`1<Object>");
                    xamlMember.Getter = get_60_PieSlice_Values;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase.TickMajorStyle":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase");
                    xamlMember = new XamlMember(this, "TickMajorStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_61_XYAxisBase_TickMajorStyle;
                    xamlMember.Setter = set_61_XYAxisBase_TickMajorStyle;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase.TickMinorStyle":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase");
                    xamlMember = new XamlMember(this, "TickMinorStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_62_XYAxisBase_TickMinorStyle;
                    xamlMember.Setter = set_62_XYAxisBase_TickMinorStyle;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase.AreLabelsVisible":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase");
                    xamlMember = new XamlMember(this, "AreLabelsVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_63_XYAxisBase_AreLabelsVisible;
                    xamlMember.Setter = set_63_XYAxisBase_AreLabelsVisible;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase.AxisType":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase");
                    xamlMember = new XamlMember(this, "AxisType", "System.Type");
                    xamlMember.Getter = get_64_XYAxisBase_AxisType;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase.BarGroupSpacing":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase");
                    xamlMember = new XamlMember(this, "BarGroupSpacing", "QuaneniaSoftware.UI.Xaml.Unit");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_65_XYAxisBase_BarGroupSpacing;
                    xamlMember.Setter = set_65_XYAxisBase_BarGroupSpacing;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase.BarSpacing":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase");
                    xamlMember = new XamlMember(this, "BarSpacing", "QuaneniaSoftware.UI.Xaml.Unit");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_66_XYAxisBase_BarSpacing;
                    xamlMember.Setter = set_66_XYAxisBase_BarSpacing;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase.AreMajorTicksVisible":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase");
                    xamlMember = new XamlMember(this, "AreMajorTicksVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_67_XYAxisBase_AreMajorTicksVisible;
                    xamlMember.Setter = set_67_XYAxisBase_AreMajorTicksVisible;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase.AreMinorTicksVisible":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase");
                    xamlMember = new XamlMember(this, "AreMinorTicksVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_68_XYAxisBase_AreMinorTicksVisible;
                    xamlMember.Setter = set_68_XYAxisBase_AreMinorTicksVisible;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase.LabelAngle":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase");
                    xamlMember = new XamlMember(this, "LabelAngle", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_69_XYAxisBase_LabelAngle;
                    xamlMember.Setter = set_69_XYAxisBase_LabelAngle;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase.LabelFormat":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase");
                    xamlMember = new XamlMember(this, "LabelFormat", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_70_XYAxisBase_LabelFormat;
                    xamlMember.Setter = set_70_XYAxisBase_LabelFormat;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase.LabelStyle":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase");
                    xamlMember = new XamlMember(this, "LabelStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_71_XYAxisBase_LabelStyle;
                    xamlMember.Setter = set_71_XYAxisBase_LabelStyle;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase.Position":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase");
                    xamlMember = new XamlMember(this, "Position", "QuaneniaSoftware.UI.Xaml.Controls.Charts.AxisPosition");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_72_XYAxisBase_Position;
                    xamlMember.Setter = set_72_XYAxisBase_Position;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase.Ranges":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase");
                    xamlMember = new XamlMember(this, "Ranges", "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRangeCollection");
                    xamlMember.Getter = get_73_XYAxisBase_Ranges;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange.Maximum":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange");
                    xamlMember = new XamlMember(this, "Maximum", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_74_XYRange_Maximum;
                    xamlMember.Setter = set_74_XYRange_Maximum;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange.Minimum":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange");
                    xamlMember = new XamlMember(this, "Minimum", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_75_XYRange_Minimum;
                    xamlMember.Setter = set_75_XYRange_Minimum;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange.Orientation":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange");
                    xamlMember = new XamlMember(this, "Orientation", "Windows.UI.Xaml.Controls.Orientation");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_76_XYRange_Orientation;
                    xamlMember.Setter = set_76_XYRange_Orientation;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase.Title":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase");
                    xamlMember = new XamlMember(this, "Title", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_77_XYAxisBase_Title;
                    xamlMember.Setter = set_77_XYAxisBase_Title;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase.TitleStyle":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase");
                    xamlMember = new XamlMember(this, "TitleStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_78_XYAxisBase_TitleStyle;
                    xamlMember.Setter = set_78_XYAxisBase_TitleStyle;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart.Series":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart");
                    xamlMember = new XamlMember(this, "Series", "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYSeriesCollection");
                    xamlMember.Getter = get_79_XYChart_Series;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase.LegendMarkerStyle":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase");
                    xamlMember = new XamlMember(this, "LegendMarkerStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_80_XYSeriesBase_LegendMarkerStyle;
                    xamlMember.Setter = set_80_XYSeriesBase_LegendMarkerStyle;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase.AggregationFactor":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase");
                    xamlMember = new XamlMember(this, "AggregationFactor", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_81_XYSeriesBase_AggregationFactor;
                    xamlMember.Setter = set_81_XYSeriesBase_AggregationFactor;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase.Chart":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase");
                    xamlMember = new XamlMember(this, "Chart", "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart");
                    xamlMember.Getter = get_82_XYSeriesBase_Chart;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase.Description":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase");
                    xamlMember = new XamlMember(this, "Description", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_83_XYSeriesBase_Description;
                    xamlMember.Setter = set_83_XYSeriesBase_Description;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase.IsAggregationEnabled":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase");
                    xamlMember = new XamlMember(this, "IsAggregationEnabled", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_84_XYSeriesBase_IsAggregationEnabled;
                    xamlMember.Setter = set_84_XYSeriesBase_IsAggregationEnabled;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase.LegendStringFormat":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase");
                    xamlMember = new XamlMember(this, "LegendStringFormat", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_85_XYSeriesBase_LegendStringFormat;
                    xamlMember.Setter = set_85_XYSeriesBase_LegendStringFormat;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase.MarkerStyle":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase");
                    xamlMember = new XamlMember(this, "MarkerStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_86_XYSeriesBase_MarkerStyle;
                    xamlMember.Setter = set_86_XYSeriesBase_MarkerStyle;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase.PrimaryAggregationKind":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase");
                    xamlMember = new XamlMember(this, "PrimaryAggregationKind", "QuaneniaSoftware.UI.Xaml.Controls.Charts.AggregationKind");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_87_XYSeriesBase_PrimaryAggregationKind;
                    xamlMember.Setter = set_87_XYSeriesBase_PrimaryAggregationKind;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase.RequiresSlottedLayout":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase");
                    xamlMember = new XamlMember(this, "RequiresSlottedLayout", "Boolean");
                    xamlMember.Getter = get_88_XYSeriesBase_RequiresSlottedLayout;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase.SecondaryAggregationKind":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase");
                    xamlMember = new XamlMember(this, "SecondaryAggregationKind", "QuaneniaSoftware.UI.Xaml.Controls.Charts.AggregationKind");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_89_XYSeriesBase_SecondaryAggregationKind;
                    xamlMember.Setter = set_89_XYSeriesBase_SecondaryAggregationKind;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase.StackKind":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase");
                    xamlMember = new XamlMember(this, "StackKind", "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYSeriesStackKind");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_90_XYSeriesBase_StackKind;
                    xamlMember.Setter = set_90_XYSeriesBase_StackKind;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase.XAxis":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase");
                    xamlMember = new XamlMember(this, "XAxis", "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_91_XYSeriesBase_XAxis;
                    xamlMember.Setter = set_91_XYSeriesBase_XAxis;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase.XPath":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase");
                    xamlMember = new XamlMember(this, "XPath", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_92_XYSeriesBase_XPath;
                    xamlMember.Setter = set_92_XYSeriesBase_XPath;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase.YAxis":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase");
                    xamlMember = new XamlMember(this, "YAxis", "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_93_XYSeriesBase_YAxis;
                    xamlMember.Setter = set_93_XYSeriesBase_YAxis;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase.YPath":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase");
                    xamlMember = new XamlMember(this, "YPath", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_94_XYSeriesBase_YPath;
                    xamlMember.Setter = set_94_XYSeriesBase_YPath;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase.Index":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase");
                    xamlMember = new XamlMember(this, "Index", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_95_SeriesBase_Index;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase.ItemsSource":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase");
                    xamlMember = new XamlMember(this, "ItemsSource", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_96_SeriesBase_ItemsSource;
                    xamlMember.Setter = set_96_SeriesBase_ItemsSource;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase.LabelAngle":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase");
                    xamlMember = new XamlMember(this, "LabelAngle", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_97_SeriesBase_LabelAngle;
                    xamlMember.Setter = set_97_SeriesBase_LabelAngle;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase.LabelFormat":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase");
                    xamlMember = new XamlMember(this, "LabelFormat", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_98_SeriesBase_LabelFormat;
                    xamlMember.Setter = set_98_SeriesBase_LabelFormat;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase.LabelFunc":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase");
                    xamlMember = new XamlMember(this, "LabelFunc", "System.Func`6<Object, Object, Object, Object, Object, String>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_99_SeriesBase_LabelFunc;
                    xamlMember.Setter = set_99_SeriesBase_LabelFunc;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase.LabelStyle":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase");
                    xamlMember = new XamlMember(this, "LabelStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_100_SeriesBase_LabelStyle;
                    xamlMember.Setter = set_100_SeriesBase_LabelStyle;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase.LabelVisibility":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase");
                    xamlMember = new XamlMember(this, "LabelVisibility", "QuaneniaSoftware.UI.Xaml.Controls.Charts.LabelVisibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_101_SeriesBase_LabelVisibility;
                    xamlMember.Setter = set_101_SeriesBase_LabelVisibility;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase.LogicalOrientation":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase");
                    xamlMember = new XamlMember(this, "LogicalOrientation", "Windows.UI.Xaml.Controls.Orientation");
                    xamlMember.Getter = get_102_SeriesBase_LogicalOrientation;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart.GridStripeAlternatingBrush":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart");
                    xamlMember = new XamlMember(this, "GridStripeAlternatingBrush", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_103_XYChart_GridStripeAlternatingBrush;
                    xamlMember.Setter = set_103_XYChart_GridStripeAlternatingBrush;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart.GridStripeBrush":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart");
                    xamlMember = new XamlMember(this, "GridStripeBrush", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_104_XYChart_GridStripeBrush;
                    xamlMember.Setter = set_104_XYChart_GridStripeBrush;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart.GridLineMajorBrush":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart");
                    xamlMember = new XamlMember(this, "GridLineMajorBrush", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_105_XYChart_GridLineMajorBrush;
                    xamlMember.Setter = set_105_XYChart_GridLineMajorBrush;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart.GridLineMinorBrush":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart");
                    xamlMember = new XamlMember(this, "GridLineMinorBrush", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_106_XYChart_GridLineMinorBrush;
                    xamlMember.Setter = set_106_XYChart_GridLineMinorBrush;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart.AxisBaselineStyle":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart");
                    xamlMember = new XamlMember(this, "AxisBaselineStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_107_XYChart_AxisBaselineStyle;
                    xamlMember.Setter = set_107_XYChart_AxisBaselineStyle;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart.SeriesStyleSelector":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart");
                    xamlMember = new XamlMember(this, "SeriesStyleSelector", "QuaneniaSoftware.UI.Xaml.Controls.Charts.ISeriesStyleSelector");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_108_XYChart_SeriesStyleSelector;
                    xamlMember.Setter = set_108_XYChart_SeriesStyleSelector;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart.GridLineMajorVisibility":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart");
                    xamlMember = new XamlMember(this, "GridLineMajorVisibility", "QuaneniaSoftware.UI.Xaml.Controls.Charts.GridLineVisibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_109_XYChart_GridLineMajorVisibility;
                    xamlMember.Setter = set_109_XYChart_GridLineMajorVisibility;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart.GridLineMinorVisibility":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart");
                    xamlMember = new XamlMember(this, "GridLineMinorVisibility", "QuaneniaSoftware.UI.Xaml.Controls.Charts.GridLineVisibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_110_XYChart_GridLineMinorVisibility;
                    xamlMember.Setter = set_110_XYChart_GridLineMinorVisibility;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart.GridStripeVisibility":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart");
                    xamlMember = new XamlMember(this, "GridStripeVisibility", "QuaneniaSoftware.UI.Xaml.Controls.Charts.GridStripeVisibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_111_XYChart_GridStripeVisibility;
                    xamlMember.Setter = set_111_XYChart_GridStripeVisibility;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart.IsAxisBaselineVisible":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart");
                    xamlMember = new XamlMember(this, "IsAxisBaselineVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_112_XYChart_IsAxisBaselineVisible;
                    xamlMember.Setter = set_112_XYChart_IsAxisBaselineVisible;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart.IsLegendVisible":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart");
                    xamlMember = new XamlMember(this, "IsLegendVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_113_XYChart_IsLegendVisible;
                    xamlMember.Setter = set_113_XYChart_IsLegendVisible;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart.LabelCollisionMode":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart");
                    xamlMember = new XamlMember(this, "LabelCollisionMode", "QuaneniaSoftware.UI.Xaml.Controls.Charts.LabelCollisionMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_114_XYChart_LabelCollisionMode;
                    xamlMember.Setter = set_114_XYChart_LabelCollisionMode;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart.LegendStyle":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart");
                    xamlMember = new XamlMember(this, "LegendStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_115_XYChart_LegendStyle;
                    xamlMember.Setter = set_115_XYChart_LegendStyle;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart.LegendHorizontalPosition":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart");
                    xamlMember = new XamlMember(this, "LegendHorizontalPosition", "QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendHorizontalPosition");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_116_XYChart_LegendHorizontalPosition;
                    xamlMember.Setter = set_116_XYChart_LegendHorizontalPosition;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart.LegendVerticalPosition":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart");
                    xamlMember = new XamlMember(this, "LegendVerticalPosition", "QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendVerticalPosition");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_117_XYChart_LegendVerticalPosition;
                    xamlMember.Setter = set_117_XYChart_LegendVerticalPosition;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart.LegendKeys":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart");
                    xamlMember = new XamlMember(this, "LegendKeys", "System.Collections.ObjectModel.ObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey>");
                    xamlMember.Getter = get_118_XYChart_LegendKeys;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey.Label":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey");
                    xamlMember = new XamlMember(this, "Label", "String");
                    xamlMember.Getter = get_119_LegendKey_Label;
                    xamlMember.Setter = set_119_LegendKey_Label;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey.LegendMarkerStyle":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey");
                    xamlMember = new XamlMember(this, "LegendMarkerStyle", "Windows.UI.Xaml.Style");
                    xamlMember.Getter = get_120_LegendKey_LegendMarkerStyle;
                    xamlMember.Setter = set_120_LegendKey_LegendMarkerStyle;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart.PaddingPercentage":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart");
                    xamlMember = new XamlMember(this, "PaddingPercentage", "Windows.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_121_XYChart_PaddingPercentage;
                    xamlMember.Setter = set_121_XYChart_PaddingPercentage;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart.XAxes":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart");
                    xamlMember = new XamlMember(this, "XAxes", "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYAxisCollection");
                    xamlMember.Getter = get_122_XYChart_XAxes;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart.YAxes":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart");
                    xamlMember = new XamlMember(this, "YAxes", "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYAxisCollection");
                    xamlMember.Getter = get_123_XYChart_YAxes;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.AreaSeries.AreaStyle":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.AreaSeries");
                    xamlMember = new XamlMember(this, "AreaStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_124_AreaSeries_AreaStyle;
                    xamlMember.Setter = set_124_AreaSeries_AreaStyle;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.AreaSeries.LabelPositioningMode":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.AreaSeries");
                    xamlMember = new XamlMember(this, "LabelPositioningMode", "QuaneniaSoftware.UI.Xaml.Controls.Charts.LabelPositioningMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_125_AreaSeries_LabelPositioningMode;
                    xamlMember.Setter = set_125_AreaSeries_LabelPositioningMode;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.AreaSeries.LineVisibility":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.AreaSeries");
                    xamlMember = new XamlMember(this, "LineVisibility", "QuaneniaSoftware.UI.Xaml.Controls.Charts.LineSeriesVisibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_126_AreaSeries_LineVisibility;
                    xamlMember.Setter = set_126_AreaSeries_LineVisibility;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.LineSeriesBase.LineKind":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.LineSeriesBase");
                    xamlMember = new XamlMember(this, "LineKind", "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYSeriesLineKind");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_127_LineSeriesBase_LineKind;
                    xamlMember.Setter = set_127_LineSeriesBase_LineKind;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.LineSeriesBase.LineStyle":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.LineSeriesBase");
                    xamlMember = new XamlMember(this, "LineStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_128_LineSeriesBase_LineStyle;
                    xamlMember.Setter = set_128_LineSeriesBase_LineStyle;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.LineSeriesBase.MarkerVisibility":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.LineSeriesBase");
                    xamlMember = new XamlMember(this, "MarkerVisibility", "QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerVisibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_129_LineSeriesBase_MarkerVisibility;
                    xamlMember.Setter = set_129_LineSeriesBase_MarkerVisibility;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase.BarStyle":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase");
                    xamlMember = new XamlMember(this, "BarStyle", "Windows.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_130_BarSeriesBase_BarStyle;
                    xamlMember.Setter = set_130_BarSeriesBase_BarStyle;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase.BarTemplate":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase");
                    xamlMember = new XamlMember(this, "BarTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_131_BarSeriesBase_BarTemplate;
                    xamlMember.Setter = set_131_BarSeriesBase_BarTemplate;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase.LabelPositioningMode":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase");
                    xamlMember = new XamlMember(this, "LabelPositioningMode", "QuaneniaSoftware.UI.Xaml.Controls.Charts.LabelPositioningMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_132_BarSeriesBase_LabelPositioningMode;
                    xamlMember.Setter = set_132_BarSeriesBase_LabelPositioningMode;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase.MarkerVisibility":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase");
                    xamlMember = new XamlMember(this, "MarkerVisibility", "QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerVisibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_133_BarSeriesBase_MarkerVisibility;
                    xamlMember.Setter = set_133_BarSeriesBase_MarkerVisibility;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase.LogicalOrientation":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase");
                    xamlMember = new XamlMember(this, "LogicalOrientation", "Windows.UI.Xaml.Controls.Orientation");
                    xamlMember.Getter = get_134_BarSeriesBase_LogicalOrientation;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase.Orientation":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase");
                    xamlMember = new XamlMember(this, "Orientation", "Windows.UI.Xaml.Controls.Orientation");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_135_BarSeriesBase_Orientation;
                    xamlMember.Setter = set_135_BarSeriesBase_Orientation;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase.RequiresSlottedLayout":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase");
                    xamlMember = new XamlMember(this, "RequiresSlottedLayout", "Boolean");
                    xamlMember.Getter = get_136_BarSeriesBase_RequiresSlottedLayout;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.LineSeriesBase.LabelPositioningMode":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.LineSeriesBase");
                    xamlMember = new XamlMember(this, "LabelPositioningMode", "QuaneniaSoftware.UI.Xaml.Controls.Charts.LabelPositioningMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_137_LineSeriesBase_LabelPositioningMode;
                    xamlMember.Setter = set_137_LineSeriesBase_LabelPositioningMode;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.ChartPanel.IsLegendVisible":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.ChartPanel");
                    xamlMember = new XamlMember(this, "IsLegendVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_138_ChartPanel_IsLegendVisible;
                    xamlMember.Setter = set_138_ChartPanel_IsLegendVisible;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.ChartPanel.LegendHorizontalPosition":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.ChartPanel");
                    xamlMember = new XamlMember(this, "LegendHorizontalPosition", "QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendHorizontalPosition");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_139_ChartPanel_LegendHorizontalPosition;
                    xamlMember.Setter = set_139_ChartPanel_LegendHorizontalPosition;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.ChartPanel.LegendVerticalPosition":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.ChartPanel");
                    xamlMember = new XamlMember(this, "LegendVerticalPosition", "QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendVerticalPosition");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_140_ChartPanel_LegendVerticalPosition;
                    xamlMember.Setter = set_140_ChartPanel_LegendVerticalPosition;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.ChartPanel.PaddingPercentage":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.ChartPanel");
                    xamlMember = new XamlMember(this, "PaddingPercentage", "Windows.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_141_ChartPanel_PaddingPercentage;
                    xamlMember.Setter = set_141_ChartPanel_PaddingPercentage;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.PaletteStyleSelectorBase`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteData>.Palette":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.PaletteStyleSelectorBase`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteData>");
                    xamlMember = new XamlMember(this, "Palette", "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.Palette");
                    xamlMember.Getter = get_142_PaletteStyleSelectorBase_Palette;
                    xamlMember.Setter = set_142_PaletteStyleSelectorBase_Palette;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.Palette.BaseColors":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.Palette");
                    xamlMember = new XamlMember(this, "BaseColors", "System.Collections.ObjectModel.ObservableCollection`1<Windows.UI.Color>");
                    xamlMember.Getter = get_143_Palette_BaseColors;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Windows.UI.Color.A":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                    xamlMember = new XamlMember(this, "A", "Byte");
                    xamlMember.Getter = get_144_Color_A;
                    xamlMember.Setter = set_144_Color_A;
                }
                break;
            case "Windows.UI.Color.B":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                    xamlMember = new XamlMember(this, "B", "Byte");
                    xamlMember.Getter = get_145_Color_B;
                    xamlMember.Setter = set_145_Color_B;
                }
                break;
            case "Windows.UI.Color.G":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                    xamlMember = new XamlMember(this, "G", "Byte");
                    xamlMember.Getter = get_146_Color_G;
                    xamlMember.Setter = set_146_Color_G;
                }
                break;
            case "Windows.UI.Color.R":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                    xamlMember = new XamlMember(this, "R", "Byte");
                    xamlMember.Getter = get_147_Color_R;
                    xamlMember.Setter = set_147_Color_R;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector.AreaBrushCustom":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "AreaBrushCustom", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.Getter = get_148_SeriesPaletteStyleSelector_AreaBrushCustom;
                    xamlMember.Setter = set_148_SeriesPaletteStyleSelector_AreaBrushCustom;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector.AreaBrushKind":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "AreaBrushKind", "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesBrushKind");
                    xamlMember.Getter = get_149_SeriesPaletteStyleSelector_AreaBrushKind;
                    xamlMember.Setter = set_149_SeriesPaletteStyleSelector_AreaBrushKind;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector.AreaTintColor":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "AreaTintColor", "Windows.UI.Color");
                    xamlMember.Getter = get_150_SeriesPaletteStyleSelector_AreaTintColor;
                    xamlMember.Setter = set_150_SeriesPaletteStyleSelector_AreaTintColor;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector.BarBrushCustom":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "BarBrushCustom", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.Getter = get_151_SeriesPaletteStyleSelector_BarBrushCustom;
                    xamlMember.Setter = set_151_SeriesPaletteStyleSelector_BarBrushCustom;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector.BarStrokeBrushCustom":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "BarStrokeBrushCustom", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.Getter = get_152_SeriesPaletteStyleSelector_BarStrokeBrushCustom;
                    xamlMember.Setter = set_152_SeriesPaletteStyleSelector_BarStrokeBrushCustom;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector.BarStrokeBrushKind":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "BarStrokeBrushKind", "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesBrushKind");
                    xamlMember.Getter = get_153_SeriesPaletteStyleSelector_BarStrokeBrushKind;
                    xamlMember.Setter = set_153_SeriesPaletteStyleSelector_BarStrokeBrushKind;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector.BarStrokeThickness":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "BarStrokeThickness", "Double");
                    xamlMember.Getter = get_154_SeriesPaletteStyleSelector_BarStrokeThickness;
                    xamlMember.Setter = set_154_SeriesPaletteStyleSelector_BarStrokeThickness;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector.BarStrokeTintColor":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "BarStrokeTintColor", "Windows.UI.Color");
                    xamlMember.Getter = get_155_SeriesPaletteStyleSelector_BarStrokeTintColor;
                    xamlMember.Setter = set_155_SeriesPaletteStyleSelector_BarStrokeTintColor;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector.BarTintColor":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "BarTintColor", "Windows.UI.Color");
                    xamlMember.Getter = get_156_SeriesPaletteStyleSelector_BarTintColor;
                    xamlMember.Setter = set_156_SeriesPaletteStyleSelector_BarTintColor;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector.BarBrushKind":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "BarBrushKind", "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesBrushKind");
                    xamlMember.Getter = get_157_SeriesPaletteStyleSelector_BarBrushKind;
                    xamlMember.Setter = set_157_SeriesPaletteStyleSelector_BarBrushKind;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector.LineBrushCustom":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "LineBrushCustom", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.Getter = get_158_SeriesPaletteStyleSelector_LineBrushCustom;
                    xamlMember.Setter = set_158_SeriesPaletteStyleSelector_LineBrushCustom;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector.LineBrushKind":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "LineBrushKind", "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesBrushKind");
                    xamlMember.Getter = get_159_SeriesPaletteStyleSelector_LineBrushKind;
                    xamlMember.Setter = set_159_SeriesPaletteStyleSelector_LineBrushKind;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector.LineTintColor":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "LineTintColor", "Windows.UI.Color");
                    xamlMember.Getter = get_160_SeriesPaletteStyleSelector_LineTintColor;
                    xamlMember.Setter = set_160_SeriesPaletteStyleSelector_LineTintColor;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector.MarkerBrushCustom":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "MarkerBrushCustom", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.Getter = get_161_SeriesPaletteStyleSelector_MarkerBrushCustom;
                    xamlMember.Setter = set_161_SeriesPaletteStyleSelector_MarkerBrushCustom;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector.MarkerBrushKind":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "MarkerBrushKind", "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesBrushKind");
                    xamlMember.Getter = get_162_SeriesPaletteStyleSelector_MarkerBrushKind;
                    xamlMember.Setter = set_162_SeriesPaletteStyleSelector_MarkerBrushKind;
                }
                break;
            case "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector.MarkerTintColor":
                {
                    var xamlType = (XamlUserType)GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector");
                    xamlMember = new XamlMember(this, "MarkerTintColor", "Windows.UI.Color");
                    xamlMember.Getter = get_163_SeriesPaletteStyleSelector_MarkerTintColor;
                    xamlMember.Setter = set_163_SeriesPaletteStyleSelector_MarkerTintColor;
                }
                break;
            }

            return xamlMember;
        }
    }
}

#pragma warning restore 6504
