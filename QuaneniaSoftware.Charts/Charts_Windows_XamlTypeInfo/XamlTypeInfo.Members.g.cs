#pragma warning disable 1591

namespace QuaneniaSoftware.Charts_Windows_XamlTypeInfo
{
    partial class XamlTypeInfoProvider
    {
        private object get_0_ChartMarker_ShapeKind(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarker)instance;
            return that.ShapeKind;
        }

        private void set_0_ChartMarker_ShapeKind(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarker)instance;
            that.ShapeKind = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerShapeKind)value;
        }

        private object get_1_DataPointLabel_DesiredPosition(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.DataPointLabel)instance;
            return that.DesiredPosition;
        }

        private void set_1_DataPointLabel_DesiredPosition(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.DataPointLabel)instance;
            that.DesiredPosition = (global::Windows.Foundation.Point)value;
        }

        private object get_2_DataPointLabel_SeriesDefaultBrush(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.DataPointLabel)instance;
            return that.SeriesDefaultBrush;
        }

        private void set_2_DataPointLabel_SeriesDefaultBrush(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.DataPointLabel)instance;
            that.SeriesDefaultBrush = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_3_DataPointLabel_Text(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.DataPointLabel)instance;
            return that.Text;
        }

        private void set_3_DataPointLabel_Text(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.DataPointLabel)instance;
            that.Text = (string)value;
        }

        private object get_4_DataPointLabel_WasMouseInsideBounds(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.DataPointLabel)instance;
            return that.WasMouseInsideBounds;
        }

        private void set_4_DataPointLabel_WasMouseInsideBounds(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.DataPointLabel)instance;
            that.WasMouseInsideBounds = (bool)value;
        }

        private object get_5_DataPointLabeler_LabelCollisionMode(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.DataPointLabeler)instance;
            return that.LabelCollisionMode;
        }

        private void set_5_DataPointLabeler_LabelCollisionMode(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.DataPointLabeler)instance;
            that.LabelCollisionMode = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LabelCollisionMode)value;
        }

        private object get_6_DataPointLabeler_LabelExcess(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.DataPointLabeler)instance;
            return that.LabelExcess;
        }

        private object get_7_DataPointLabeler_PlotMargin(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.DataPointLabeler)instance;
            return that.PlotMargin;
        }

        private void set_7_DataPointLabeler_PlotMargin(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.DataPointLabeler)instance;
            that.PlotMargin = (global::Windows.UI.Xaml.Thickness)value;
        }

        private object get_8_GridVisual_LineMajorBrush(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual)instance;
            return that.LineMajorBrush;
        }

        private void set_8_GridVisual_LineMajorBrush(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual)instance;
            that.LineMajorBrush = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_9_GridVisual_LineMinorBrush(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual)instance;
            return that.LineMinorBrush;
        }

        private void set_9_GridVisual_LineMinorBrush(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual)instance;
            that.LineMinorBrush = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_10_GridVisual_LineMajorVisibility(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual)instance;
            return that.LineMajorVisibility;
        }

        private void set_10_GridVisual_LineMajorVisibility(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual)instance;
            that.LineMajorVisibility = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.GridLineVisibility)value;
        }

        private object get_11_GridVisual_LineMinorVisibility(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual)instance;
            return that.LineMinorVisibility;
        }

        private void set_11_GridVisual_LineMinorVisibility(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual)instance;
            that.LineMinorVisibility = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.GridLineVisibility)value;
        }

        private object get_12_GridVisual_StripeVisibility(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual)instance;
            return that.StripeVisibility;
        }

        private void set_12_GridVisual_StripeVisibility(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual)instance;
            that.StripeVisibility = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.GridStripeVisibility)value;
        }

        private object get_13_GridVisual_StripeAlternatingBrush(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual)instance;
            return that.StripeAlternatingBrush;
        }

        private void set_13_GridVisual_StripeAlternatingBrush(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual)instance;
            that.StripeAlternatingBrush = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_14_GridVisual_StripeBrush(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual)instance;
            return that.StripeBrush;
        }

        private void set_14_GridVisual_StripeBrush(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual)instance;
            that.StripeBrush = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_15_PieChart_Series(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart)instance;
            return that.Series;
        }

        private object get_16_PieSeries_AreChildLabelsVisible(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.AreChildLabelsVisible;
        }

        private void set_16_PieSeries_AreChildLabelsVisible(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.AreChildLabelsVisible = (bool)value;
        }

        private object get_17_PieSeries_AreChildrenVisibleInLegend(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.AreChildrenVisibleInLegend;
        }

        private void set_17_PieSeries_AreChildrenVisibleInLegend(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.AreChildrenVisibleInLegend = (bool)value;
        }

        private object get_18_PieSeries_AreLabelsVisible(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.AreLabelsVisible;
        }

        private void set_18_PieSeries_AreLabelsVisible(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.AreLabelsVisible = (bool)value;
        }

        private object get_19_PieSeries_ChildLabelBrush(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.ChildLabelBrush;
        }

        private void set_19_PieSeries_ChildLabelBrush(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.ChildLabelBrush = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_20_PieSeries_ChildLabelPosition(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.ChildLabelPosition;
        }

        private void set_20_PieSeries_ChildLabelPosition(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.ChildLabelPosition = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSliceLabelPosition)value;
        }

        private object get_21_PieSeries_ChildLabelStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.ChildLabelStyle;
        }

        private void set_21_PieSeries_ChildLabelStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.ChildLabelStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_22_PieSeries_ChildSliceLabelFormat(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.ChildSliceLabelFormat;
        }

        private void set_22_PieSeries_ChildSliceLabelFormat(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.ChildSliceLabelFormat = (string)value;
        }

        private object get_23_PieSeries_ChildSliceLabelFunc(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.ChildSliceLabelFunc;
        }

        private void set_23_PieSeries_ChildSliceLabelFunc(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.ChildSliceLabelFunc = (global::System.Func<double, object, string, string>)value;
        }

        private object get_24_PieSeries_ChildSliceTitlePath(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.ChildSliceTitlePath;
        }

        private void set_24_PieSeries_ChildSliceTitlePath(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.ChildSliceTitlePath = (string)value;
        }

        private object get_25_PieSeries_ChildSliceValuePath(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.ChildSliceValuePath;
        }

        private void set_25_PieSeries_ChildSliceValuePath(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.ChildSliceValuePath = (string)value;
        }

        private object get_26_PieSeries_ChildrenLength(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.ChildrenLength;
        }

        private void set_26_PieSeries_ChildrenLength(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.ChildrenLength = (double)value;
        }

        private object get_27_PieSeries_ChildrenPath(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.ChildrenPath;
        }

        private void set_27_PieSeries_ChildrenPath(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.ChildrenPath = (string)value;
        }

        private object get_28_PieSeries_ChildrenPosition(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.ChildrenPosition;
        }

        private void set_28_PieSeries_ChildrenPosition(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.ChildrenPosition = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeriesChildPosition)value;
        }

        private object get_29_PieSeries_IsOtherThresholdPercent(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.IsOtherThresholdPercent;
        }

        private void set_29_PieSeries_IsOtherThresholdPercent(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.IsOtherThresholdPercent = (bool)value;
        }

        private object get_30_PieSeries_IsVisibleInLegend(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.IsVisibleInLegend;
        }

        private void set_30_PieSeries_IsVisibleInLegend(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.IsVisibleInLegend = (bool)value;
        }

        private object get_31_PieSeries_ItemsSource(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.ItemsSource;
        }

        private void set_31_PieSeries_ItemsSource(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.ItemsSource = (global::System.Collections.IEnumerable)value;
        }

        private object get_32_PieSeries_LabelBrush(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.LabelBrush;
        }

        private void set_32_PieSeries_LabelBrush(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.LabelBrush = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_33_PieSeries_LabelInsideFitMode(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.LabelInsideFitMode;
        }

        private void set_33_PieSeries_LabelInsideFitMode(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.LabelInsideFitMode = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSliceLabelInsideFitMode)value;
        }

        private object get_34_PieSeries_LabelPosition(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.LabelPosition;
        }

        private void set_34_PieSeries_LabelPosition(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.LabelPosition = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSliceLabelPosition)value;
        }

        private object get_35_PieSeries_LabelStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.LabelStyle;
        }

        private void set_35_PieSeries_LabelStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.LabelStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_36_PieSeries_Length(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.Length;
        }

        private void set_36_PieSeries_Length(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.Length = (double)value;
        }

        private object get_37_PieSeries_OtherThreshold(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.OtherThreshold;
        }

        private void set_37_PieSeries_OtherThreshold(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.OtherThreshold = (double)value;
        }

        private object get_38_PieSeries_SliceLabelFormat(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.SliceLabelFormat;
        }

        private void set_38_PieSeries_SliceLabelFormat(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.SliceLabelFormat = (string)value;
        }

        private object get_39_PieSeries_SliceLabelFunc(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.SliceLabelFunc;
        }

        private void set_39_PieSeries_SliceLabelFunc(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.SliceLabelFunc = (global::System.Func<double, object, string, string>)value;
        }

        private object get_40_PieSeries_SliceStyleSelector(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.SliceStyleSelector;
        }

        private void set_40_PieSeries_SliceStyleSelector(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.SliceStyleSelector = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.IPieSliceStyleSelector)value;
        }

        private object get_41_PieSeries_SliceTitlePath(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.SliceTitlePath;
        }

        private void set_41_PieSeries_SliceTitlePath(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.SliceTitlePath = (string)value;
        }

        private object get_42_PieSeries_SliceValuePath(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            return that.SliceValuePath;
        }

        private void set_42_PieSeries_SliceValuePath(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)instance;
            that.SliceValuePath = (string)value;
        }

        private object get_43_PieChart_IsLegendVisible(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart)instance;
            return that.IsLegendVisible;
        }

        private void set_43_PieChart_IsLegendVisible(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart)instance;
            that.IsLegendVisible = (bool)value;
        }

        private object get_44_PieChart_LegendHorizontalPosition(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart)instance;
            return that.LegendHorizontalPosition;
        }

        private void set_44_PieChart_LegendHorizontalPosition(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart)instance;
            that.LegendHorizontalPosition = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendHorizontalPosition)value;
        }

        private object get_45_PieChart_LegendMargin(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart)instance;
            return that.LegendMargin;
        }

        private void set_45_PieChart_LegendMargin(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart)instance;
            that.LegendMargin = (global::Windows.UI.Xaml.Thickness)value;
        }

        private object get_46_PieChart_LegendStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart)instance;
            return that.LegendStyle;
        }

        private void set_46_PieChart_LegendStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart)instance;
            that.LegendStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_47_PieChart_LegendVerticalPosition(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart)instance;
            return that.LegendVerticalPosition;
        }

        private void set_47_PieChart_LegendVerticalPosition(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart)instance;
            that.LegendVerticalPosition = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendVerticalPosition)value;
        }

        private object get_48_PieChart_TetherBrush(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart)instance;
            return that.TetherBrush;
        }

        private void set_48_PieChart_TetherBrush(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart)instance;
            that.TetherBrush = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_49_PieSlice_CollisionPolygon(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice)instance;
            return that.CollisionPolygon;
        }

        private object get_50_PieSlice_DrawingBounds(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice)instance;
            return that.DrawingBounds;
        }

        private void set_50_PieSlice_DrawingBounds(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice)instance;
            that.DrawingBounds = (global::Windows.Foundation.Rect)value;
        }

        private object get_51_PieSlice_EndAngle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice)instance;
            return that.EndAngle;
        }

        private object get_52_PieSlice_HoleRadius(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice)instance;
            return that.HoleRadius;
        }

        private void set_52_PieSlice_HoleRadius(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice)instance;
            that.HoleRadius = (double)value;
        }

        private object get_53_PieSlice_LabelPosition(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice)instance;
            return that.LabelPosition;
        }

        private void set_53_PieSlice_LabelPosition(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice)instance;
            that.LabelPosition = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSliceLabelPosition)value;
        }

        private object get_54_PieSlice_OriginalItems(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice)instance;
            return that.OriginalItems;
        }

        private object get_55_PieSlice_PathData(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice)instance;
            return that.PathData;
        }

        private void set_55_PieSlice_PathData(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice)instance;
            that.PathData = (global::Windows.UI.Xaml.Media.Geometry)value;
        }

        private object get_56_PieSlice_Percentage(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice)instance;
            return that.Percentage;
        }

        private void set_56_PieSlice_Percentage(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice)instance;
            that.Percentage = (double)value;
        }

        private object get_57_PieSlice_Radius(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice)instance;
            return that.Radius;
        }

        private void set_57_PieSlice_Radius(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice)instance;
            that.Radius = (double)value;
        }

        private object get_58_PieSlice_StartAngle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice)instance;
            return that.StartAngle;
        }

        private void set_58_PieSlice_StartAngle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice)instance;
            that.StartAngle = (double)value;
        }

        private object get_59_PieSlice_Title(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice)instance;
            return that.Title;
        }

        private void set_59_PieSlice_Title(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice)instance;
            that.Title = (string)value;
        }

        private object get_60_PieSlice_Values(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice)instance;
            return that.Values;
        }

        private object get_61_XYAxisBase_TickMajorStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            return that.TickMajorStyle;
        }

        private void set_61_XYAxisBase_TickMajorStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            that.TickMajorStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_62_XYAxisBase_TickMinorStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            return that.TickMinorStyle;
        }

        private void set_62_XYAxisBase_TickMinorStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            that.TickMinorStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_63_XYAxisBase_AreLabelsVisible(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            return that.AreLabelsVisible;
        }

        private void set_63_XYAxisBase_AreLabelsVisible(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            that.AreLabelsVisible = (bool)value;
        }

        private object get_64_XYAxisBase_AxisType(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            return that.AxisType;
        }

        private object get_65_XYAxisBase_BarGroupSpacing(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            return that.BarGroupSpacing;
        }

        private void set_65_XYAxisBase_BarGroupSpacing(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            that.BarGroupSpacing = (global::QuaneniaSoftware.UI.Xaml.Unit)value;
        }

        private object get_66_XYAxisBase_BarSpacing(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            return that.BarSpacing;
        }

        private void set_66_XYAxisBase_BarSpacing(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            that.BarSpacing = (global::QuaneniaSoftware.UI.Xaml.Unit)value;
        }

        private object get_67_XYAxisBase_AreMajorTicksVisible(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            return that.AreMajorTicksVisible;
        }

        private void set_67_XYAxisBase_AreMajorTicksVisible(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            that.AreMajorTicksVisible = (bool)value;
        }

        private object get_68_XYAxisBase_AreMinorTicksVisible(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            return that.AreMinorTicksVisible;
        }

        private void set_68_XYAxisBase_AreMinorTicksVisible(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            that.AreMinorTicksVisible = (bool)value;
        }

        private object get_69_XYAxisBase_LabelAngle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            return that.LabelAngle;
        }

        private void set_69_XYAxisBase_LabelAngle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            that.LabelAngle = (double)value;
        }

        private object get_70_XYAxisBase_LabelFormat(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            return that.LabelFormat;
        }

        private void set_70_XYAxisBase_LabelFormat(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            that.LabelFormat = (string)value;
        }

        private object get_71_XYAxisBase_LabelStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            return that.LabelStyle;
        }

        private void set_71_XYAxisBase_LabelStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            that.LabelStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_72_XYAxisBase_Position(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            return that.Position;
        }

        private void set_72_XYAxisBase_Position(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            that.Position = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.AxisPosition)value;
        }

        private object get_73_XYAxisBase_Ranges(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            return that.Ranges;
        }

        private object get_74_XYRange_Maximum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange)instance;
            return that.Maximum;
        }

        private void set_74_XYRange_Maximum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange)instance;
            that.Maximum = (object)value;
        }

        private object get_75_XYRange_Minimum(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange)instance;
            return that.Minimum;
        }

        private void set_75_XYRange_Minimum(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange)instance;
            that.Minimum = (object)value;
        }

        private object get_76_XYRange_Orientation(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange)instance;
            return that.Orientation;
        }

        private void set_76_XYRange_Orientation(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange)instance;
            that.Orientation = (global::Windows.UI.Xaml.Controls.Orientation)value;
        }

        private object get_77_XYAxisBase_Title(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            return that.Title;
        }

        private void set_77_XYAxisBase_Title(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            that.Title = (object)value;
        }

        private object get_78_XYAxisBase_TitleStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            return that.TitleStyle;
        }

        private void set_78_XYAxisBase_TitleStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)instance;
            that.TitleStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_79_XYChart_Series(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            return that.Series;
        }

        private object get_80_XYSeriesBase_LegendMarkerStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            return that.LegendMarkerStyle;
        }

        private void set_80_XYSeriesBase_LegendMarkerStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            that.LegendMarkerStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_81_XYSeriesBase_AggregationFactor(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            return that.AggregationFactor;
        }

        private void set_81_XYSeriesBase_AggregationFactor(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            that.AggregationFactor = (double)value;
        }

        private object get_82_XYSeriesBase_Chart(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            return that.Chart;
        }

        private object get_83_XYSeriesBase_Description(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            return that.Description;
        }

        private void set_83_XYSeriesBase_Description(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            that.Description = (string)value;
        }

        private object get_84_XYSeriesBase_IsAggregationEnabled(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            return that.IsAggregationEnabled;
        }

        private void set_84_XYSeriesBase_IsAggregationEnabled(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            that.IsAggregationEnabled = (bool)value;
        }

        private object get_85_XYSeriesBase_LegendStringFormat(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            return that.LegendStringFormat;
        }

        private void set_85_XYSeriesBase_LegendStringFormat(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            that.LegendStringFormat = (string)value;
        }

        private object get_86_XYSeriesBase_MarkerStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            return that.MarkerStyle;
        }

        private void set_86_XYSeriesBase_MarkerStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            that.MarkerStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_87_XYSeriesBase_PrimaryAggregationKind(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            return that.PrimaryAggregationKind;
        }

        private void set_87_XYSeriesBase_PrimaryAggregationKind(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            that.PrimaryAggregationKind = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.AggregationKind)value;
        }

        private object get_88_XYSeriesBase_RequiresSlottedLayout(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            return that.RequiresSlottedLayout;
        }

        private object get_89_XYSeriesBase_SecondaryAggregationKind(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            return that.SecondaryAggregationKind;
        }

        private void set_89_XYSeriesBase_SecondaryAggregationKind(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            that.SecondaryAggregationKind = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.AggregationKind)value;
        }

        private object get_90_XYSeriesBase_StackKind(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            return that.StackKind;
        }

        private void set_90_XYSeriesBase_StackKind(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            that.StackKind = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYSeriesStackKind)value;
        }

        private object get_91_XYSeriesBase_XAxis(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            return that.XAxis;
        }

        private void set_91_XYSeriesBase_XAxis(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            that.XAxis = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)value;
        }

        private object get_92_XYSeriesBase_XPath(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            return that.XPath;
        }

        private void set_92_XYSeriesBase_XPath(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            that.XPath = (string)value;
        }

        private object get_93_XYSeriesBase_YAxis(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            return that.YAxis;
        }

        private void set_93_XYSeriesBase_YAxis(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            that.YAxis = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)value;
        }

        private object get_94_XYSeriesBase_YPath(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            return that.YPath;
        }

        private void set_94_XYSeriesBase_YPath(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)instance;
            that.YPath = (string)value;
        }

        private object get_95_SeriesBase_Index(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase)instance;
            return that.Index;
        }

        private object get_96_SeriesBase_ItemsSource(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase)instance;
            return that.ItemsSource;
        }

        private void set_96_SeriesBase_ItemsSource(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase)instance;
            that.ItemsSource = (object)value;
        }

        private object get_97_SeriesBase_LabelAngle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase)instance;
            return that.LabelAngle;
        }

        private void set_97_SeriesBase_LabelAngle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase)instance;
            that.LabelAngle = (double)value;
        }

        private object get_98_SeriesBase_LabelFormat(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase)instance;
            return that.LabelFormat;
        }

        private void set_98_SeriesBase_LabelFormat(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase)instance;
            that.LabelFormat = (string)value;
        }

        private object get_99_SeriesBase_LabelFunc(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase)instance;
            return that.LabelFunc;
        }

        private void set_99_SeriesBase_LabelFunc(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase)instance;
            that.LabelFunc = (global::System.Func<object, object, object, object, object, string>)value;
        }

        private object get_100_SeriesBase_LabelStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase)instance;
            return that.LabelStyle;
        }

        private void set_100_SeriesBase_LabelStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase)instance;
            that.LabelStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_101_SeriesBase_LabelVisibility(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase)instance;
            return that.LabelVisibility;
        }

        private void set_101_SeriesBase_LabelVisibility(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase)instance;
            that.LabelVisibility = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LabelVisibility)value;
        }

        private object get_102_SeriesBase_LogicalOrientation(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase)instance;
            return that.LogicalOrientation;
        }

        private object get_103_XYChart_GridStripeAlternatingBrush(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            return that.GridStripeAlternatingBrush;
        }

        private void set_103_XYChart_GridStripeAlternatingBrush(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            that.GridStripeAlternatingBrush = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_104_XYChart_GridStripeBrush(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            return that.GridStripeBrush;
        }

        private void set_104_XYChart_GridStripeBrush(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            that.GridStripeBrush = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_105_XYChart_GridLineMajorBrush(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            return that.GridLineMajorBrush;
        }

        private void set_105_XYChart_GridLineMajorBrush(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            that.GridLineMajorBrush = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_106_XYChart_GridLineMinorBrush(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            return that.GridLineMinorBrush;
        }

        private void set_106_XYChart_GridLineMinorBrush(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            that.GridLineMinorBrush = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_107_XYChart_AxisBaselineStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            return that.AxisBaselineStyle;
        }

        private void set_107_XYChart_AxisBaselineStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            that.AxisBaselineStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_108_XYChart_SeriesStyleSelector(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            return that.SeriesStyleSelector;
        }

        private void set_108_XYChart_SeriesStyleSelector(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            that.SeriesStyleSelector = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.ISeriesStyleSelector)value;
        }

        private object get_109_XYChart_GridLineMajorVisibility(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            return that.GridLineMajorVisibility;
        }

        private void set_109_XYChart_GridLineMajorVisibility(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            that.GridLineMajorVisibility = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.GridLineVisibility)value;
        }

        private object get_110_XYChart_GridLineMinorVisibility(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            return that.GridLineMinorVisibility;
        }

        private void set_110_XYChart_GridLineMinorVisibility(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            that.GridLineMinorVisibility = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.GridLineVisibility)value;
        }

        private object get_111_XYChart_GridStripeVisibility(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            return that.GridStripeVisibility;
        }

        private void set_111_XYChart_GridStripeVisibility(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            that.GridStripeVisibility = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.GridStripeVisibility)value;
        }

        private object get_112_XYChart_IsAxisBaselineVisible(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            return that.IsAxisBaselineVisible;
        }

        private void set_112_XYChart_IsAxisBaselineVisible(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            that.IsAxisBaselineVisible = (bool)value;
        }

        private object get_113_XYChart_IsLegendVisible(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            return that.IsLegendVisible;
        }

        private void set_113_XYChart_IsLegendVisible(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            that.IsLegendVisible = (bool)value;
        }

        private object get_114_XYChart_LabelCollisionMode(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            return that.LabelCollisionMode;
        }

        private void set_114_XYChart_LabelCollisionMode(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            that.LabelCollisionMode = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LabelCollisionMode)value;
        }

        private object get_115_XYChart_LegendStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            return that.LegendStyle;
        }

        private void set_115_XYChart_LegendStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            that.LegendStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_116_XYChart_LegendHorizontalPosition(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            return that.LegendHorizontalPosition;
        }

        private void set_116_XYChart_LegendHorizontalPosition(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            that.LegendHorizontalPosition = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendHorizontalPosition)value;
        }

        private object get_117_XYChart_LegendVerticalPosition(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            return that.LegendVerticalPosition;
        }

        private void set_117_XYChart_LegendVerticalPosition(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            that.LegendVerticalPosition = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendVerticalPosition)value;
        }

        private object get_118_XYChart_LegendKeys(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            return that.LegendKeys;
        }

        private object get_119_LegendKey_Label(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey)instance;
            return that.Label;
        }

        private void set_119_LegendKey_Label(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey)instance;
            that.Label = (string)value;
        }

        private object get_120_LegendKey_LegendMarkerStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey)instance;
            return that.LegendMarkerStyle;
        }

        private void set_120_LegendKey_LegendMarkerStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey)instance;
            that.LegendMarkerStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_121_XYChart_PaddingPercentage(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            return that.PaddingPercentage;
        }

        private void set_121_XYChart_PaddingPercentage(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            that.PaddingPercentage = (global::Windows.UI.Xaml.Thickness)value;
        }

        private object get_122_XYChart_XAxes(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            return that.XAxes;
        }

        private object get_123_XYChart_YAxes(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart)instance;
            return that.YAxes;
        }

        private object get_124_AreaSeries_AreaStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.AreaSeries)instance;
            return that.AreaStyle;
        }

        private void set_124_AreaSeries_AreaStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.AreaSeries)instance;
            that.AreaStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_125_AreaSeries_LabelPositioningMode(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.AreaSeries)instance;
            return that.LabelPositioningMode;
        }

        private void set_125_AreaSeries_LabelPositioningMode(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.AreaSeries)instance;
            that.LabelPositioningMode = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LabelPositioningMode)value;
        }

        private object get_126_AreaSeries_LineVisibility(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.AreaSeries)instance;
            return that.LineVisibility;
        }

        private void set_126_AreaSeries_LineVisibility(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.AreaSeries)instance;
            that.LineVisibility = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LineSeriesVisibility)value;
        }

        private object get_127_LineSeriesBase_LineKind(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.LineSeriesBase)instance;
            return that.LineKind;
        }

        private void set_127_LineSeriesBase_LineKind(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.LineSeriesBase)instance;
            that.LineKind = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYSeriesLineKind)value;
        }

        private object get_128_LineSeriesBase_LineStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.LineSeriesBase)instance;
            return that.LineStyle;
        }

        private void set_128_LineSeriesBase_LineStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.LineSeriesBase)instance;
            that.LineStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_129_LineSeriesBase_MarkerVisibility(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.LineSeriesBase)instance;
            return that.MarkerVisibility;
        }

        private void set_129_LineSeriesBase_MarkerVisibility(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.LineSeriesBase)instance;
            that.MarkerVisibility = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerVisibility)value;
        }

        private object get_130_BarSeriesBase_BarStyle(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase)instance;
            return that.BarStyle;
        }

        private void set_130_BarSeriesBase_BarStyle(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase)instance;
            that.BarStyle = (global::Windows.UI.Xaml.Style)value;
        }

        private object get_131_BarSeriesBase_BarTemplate(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase)instance;
            return that.BarTemplate;
        }

        private void set_131_BarSeriesBase_BarTemplate(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase)instance;
            that.BarTemplate = (global::Windows.UI.Xaml.DataTemplate)value;
        }

        private object get_132_BarSeriesBase_LabelPositioningMode(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase)instance;
            return that.LabelPositioningMode;
        }

        private void set_132_BarSeriesBase_LabelPositioningMode(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase)instance;
            that.LabelPositioningMode = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LabelPositioningMode)value;
        }

        private object get_133_BarSeriesBase_MarkerVisibility(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase)instance;
            return that.MarkerVisibility;
        }

        private void set_133_BarSeriesBase_MarkerVisibility(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase)instance;
            that.MarkerVisibility = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerVisibility)value;
        }

        private object get_134_BarSeriesBase_LogicalOrientation(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase)instance;
            return that.LogicalOrientation;
        }

        private object get_135_BarSeriesBase_Orientation(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase)instance;
            return that.Orientation;
        }

        private void set_135_BarSeriesBase_Orientation(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase)instance;
            that.Orientation = (global::Windows.UI.Xaml.Controls.Orientation)value;
        }

        private object get_136_BarSeriesBase_RequiresSlottedLayout(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase)instance;
            return that.RequiresSlottedLayout;
        }

        private object get_137_LineSeriesBase_LabelPositioningMode(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.LineSeriesBase)instance;
            return that.LabelPositioningMode;
        }

        private void set_137_LineSeriesBase_LabelPositioningMode(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.LineSeriesBase)instance;
            that.LabelPositioningMode = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LabelPositioningMode)value;
        }

        private object get_138_ChartPanel_IsLegendVisible(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.ChartPanel)instance;
            return that.IsLegendVisible;
        }

        private void set_138_ChartPanel_IsLegendVisible(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.ChartPanel)instance;
            that.IsLegendVisible = (bool)value;
        }

        private object get_139_ChartPanel_LegendHorizontalPosition(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.ChartPanel)instance;
            return that.LegendHorizontalPosition;
        }

        private void set_139_ChartPanel_LegendHorizontalPosition(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.ChartPanel)instance;
            that.LegendHorizontalPosition = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendHorizontalPosition)value;
        }

        private object get_140_ChartPanel_LegendVerticalPosition(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.ChartPanel)instance;
            return that.LegendVerticalPosition;
        }

        private void set_140_ChartPanel_LegendVerticalPosition(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.ChartPanel)instance;
            that.LegendVerticalPosition = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendVerticalPosition)value;
        }

        private object get_141_ChartPanel_PaddingPercentage(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.ChartPanel)instance;
            return that.PaddingPercentage;
        }

        private void set_141_ChartPanel_PaddingPercentage(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.ChartPanel)instance;
            that.PaddingPercentage = (global::Windows.UI.Xaml.Thickness)value;
        }

        private object get_142_PaletteStyleSelectorBase_Palette(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.PaletteStyleSelectorBase<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteData>)instance;
            return that.Palette;
        }

        private void set_142_PaletteStyleSelectorBase_Palette(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.PaletteStyleSelectorBase<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteData>)instance;
            that.Palette = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.Palette)value;
        }

        private object get_143_Palette_BaseColors(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.Palette)instance;
            return that.BaseColors;
        }

        private object get_144_Color_A(object instance)
        {
            var that = (global::Windows.UI.Color)instance;
            return that.A;
        }

        private void set_144_Color_A(object instance, object value)
        {
            var that = (global::Windows.UI.Color)instance;
            that.A = (byte)value;
        }

        private object get_145_Color_B(object instance)
        {
            var that = (global::Windows.UI.Color)instance;
            return that.B;
        }

        private void set_145_Color_B(object instance, object value)
        {
            var that = (global::Windows.UI.Color)instance;
            that.B = (byte)value;
        }

        private object get_146_Color_G(object instance)
        {
            var that = (global::Windows.UI.Color)instance;
            return that.G;
        }

        private void set_146_Color_G(object instance, object value)
        {
            var that = (global::Windows.UI.Color)instance;
            that.G = (byte)value;
        }

        private object get_147_Color_R(object instance)
        {
            var that = (global::Windows.UI.Color)instance;
            return that.R;
        }

        private void set_147_Color_R(object instance, object value)
        {
            var that = (global::Windows.UI.Color)instance;
            that.R = (byte)value;
        }

        private object get_148_SeriesPaletteStyleSelector_AreaBrushCustom(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            return that.AreaBrushCustom;
        }

        private void set_148_SeriesPaletteStyleSelector_AreaBrushCustom(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            that.AreaBrushCustom = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_149_SeriesPaletteStyleSelector_AreaBrushKind(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            return that.AreaBrushKind;
        }

        private void set_149_SeriesPaletteStyleSelector_AreaBrushKind(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            that.AreaBrushKind = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesBrushKind)value;
        }

        private object get_150_SeriesPaletteStyleSelector_AreaTintColor(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            return that.AreaTintColor;
        }

        private void set_150_SeriesPaletteStyleSelector_AreaTintColor(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            that.AreaTintColor = (global::Windows.UI.Color)value;
        }

        private object get_151_SeriesPaletteStyleSelector_BarBrushCustom(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            return that.BarBrushCustom;
        }

        private void set_151_SeriesPaletteStyleSelector_BarBrushCustom(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            that.BarBrushCustom = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_152_SeriesPaletteStyleSelector_BarStrokeBrushCustom(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            return that.BarStrokeBrushCustom;
        }

        private void set_152_SeriesPaletteStyleSelector_BarStrokeBrushCustom(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            that.BarStrokeBrushCustom = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_153_SeriesPaletteStyleSelector_BarStrokeBrushKind(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            return that.BarStrokeBrushKind;
        }

        private void set_153_SeriesPaletteStyleSelector_BarStrokeBrushKind(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            that.BarStrokeBrushKind = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesBrushKind)value;
        }

        private object get_154_SeriesPaletteStyleSelector_BarStrokeThickness(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            return that.BarStrokeThickness;
        }

        private void set_154_SeriesPaletteStyleSelector_BarStrokeThickness(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            that.BarStrokeThickness = (double)value;
        }

        private object get_155_SeriesPaletteStyleSelector_BarStrokeTintColor(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            return that.BarStrokeTintColor;
        }

        private void set_155_SeriesPaletteStyleSelector_BarStrokeTintColor(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            that.BarStrokeTintColor = (global::Windows.UI.Color)value;
        }

        private object get_156_SeriesPaletteStyleSelector_BarTintColor(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            return that.BarTintColor;
        }

        private void set_156_SeriesPaletteStyleSelector_BarTintColor(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            that.BarTintColor = (global::Windows.UI.Color)value;
        }

        private object get_157_SeriesPaletteStyleSelector_BarBrushKind(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            return that.BarBrushKind;
        }

        private void set_157_SeriesPaletteStyleSelector_BarBrushKind(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            that.BarBrushKind = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesBrushKind)value;
        }

        private object get_158_SeriesPaletteStyleSelector_LineBrushCustom(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            return that.LineBrushCustom;
        }

        private void set_158_SeriesPaletteStyleSelector_LineBrushCustom(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            that.LineBrushCustom = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_159_SeriesPaletteStyleSelector_LineBrushKind(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            return that.LineBrushKind;
        }

        private void set_159_SeriesPaletteStyleSelector_LineBrushKind(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            that.LineBrushKind = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesBrushKind)value;
        }

        private object get_160_SeriesPaletteStyleSelector_LineTintColor(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            return that.LineTintColor;
        }

        private void set_160_SeriesPaletteStyleSelector_LineTintColor(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            that.LineTintColor = (global::Windows.UI.Color)value;
        }

        private object get_161_SeriesPaletteStyleSelector_MarkerBrushCustom(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            return that.MarkerBrushCustom;
        }

        private void set_161_SeriesPaletteStyleSelector_MarkerBrushCustom(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            that.MarkerBrushCustom = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_162_SeriesPaletteStyleSelector_MarkerBrushKind(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            return that.MarkerBrushKind;
        }

        private void set_162_SeriesPaletteStyleSelector_MarkerBrushKind(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            that.MarkerBrushKind = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesBrushKind)value;
        }

        private object get_163_SeriesPaletteStyleSelector_MarkerTintColor(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            return that.MarkerTintColor;
        }

        private void set_163_SeriesPaletteStyleSelector_MarkerTintColor(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector)instance;
            that.MarkerTintColor = (global::Windows.UI.Color)value;
        }
    }
}

#pragma warning restore 1591
