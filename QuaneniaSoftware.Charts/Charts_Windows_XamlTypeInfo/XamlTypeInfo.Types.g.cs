using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Shapes;
using System;

namespace QuaneniaSoftware.Charts_Windows_XamlTypeInfo
{
    partial class XamlTypeInfoProvider
    {
        private Windows.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
        
            XamlSystemBaseType xamlType = null;
            XamlUserType userType;
            string typeName = _typeNameTable[typeIndex];
            Type type = _typeTable[typeIndex];

            switch (typeIndex)
            {
            
            case 0:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_0_ChartsLogo;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 1:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 2:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_2_ChartMarker;
                userType.AddMemberName("ShapeKind");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 3:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Diamond", QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerShapeKind.Diamond);
                userType.AddEnumValue("Ellipse", QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerShapeKind.Ellipse);
                userType.AddEnumValue("Hexagon", QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerShapeKind.Hexagon);
                userType.AddEnumValue("Pentagon", QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerShapeKind.Pentagon);
                userType.AddEnumValue("Octagon", QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerShapeKind.Octagon);
                userType.AddEnumValue("Rectangle", QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerShapeKind.Rectangle);
                userType.AddEnumValue("Star4Points", QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerShapeKind.Star4Points);
                userType.AddEnumValue("Star5Points", QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerShapeKind.Star5Points);
                userType.AddEnumValue("Star6Points", QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerShapeKind.Star6Points);
                userType.AddEnumValue("Star8Points", QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerShapeKind.Star8Points);
                userType.AddEnumValue("Triangle", QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerShapeKind.Triangle);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 4:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                xamlType = userType;
                break;

            case 5:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                xamlType = userType;
                break;

            case 6:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 7:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.AddMemberName("DesiredPosition");
                userType.AddMemberName("SeriesDefaultBrush");
                userType.AddMemberName("Text");
                userType.AddMemberName("WasMouseInsideBounds");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 8:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 9:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 10:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 11:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 12:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_12_DataPointLabeler;
                userType.AddMemberName("LabelCollisionMode");
                userType.AddMemberName("LabelExcess");
                userType.AddMemberName("PlotMargin");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 13:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", QuaneniaSoftware.UI.Xaml.Controls.Charts.LabelCollisionMode.None);
                userType.AddEnumValue("Stacked", QuaneniaSoftware.UI.Xaml.Controls.Charts.LabelCollisionMode.Stacked);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 14:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 15:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.AddMemberName("LineMajorBrush");
                userType.AddMemberName("LineMinorBrush");
                userType.AddMemberName("LineMajorVisibility");
                userType.AddMemberName("LineMinorVisibility");
                userType.AddMemberName("StripeVisibility");
                userType.AddMemberName("StripeAlternatingBrush");
                userType.AddMemberName("StripeBrush");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 16:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", QuaneniaSoftware.UI.Xaml.Controls.Charts.GridLineVisibility.None);
                userType.AddEnumValue("X", QuaneniaSoftware.UI.Xaml.Controls.Charts.GridLineVisibility.X);
                userType.AddEnumValue("Y", QuaneniaSoftware.UI.Xaml.Controls.Charts.GridLineVisibility.Y);
                userType.AddEnumValue("All", QuaneniaSoftware.UI.Xaml.Controls.Charts.GridLineVisibility.All);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 17:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", QuaneniaSoftware.UI.Xaml.Controls.Charts.GridStripeVisibility.None);
                userType.AddEnumValue("X", QuaneniaSoftware.UI.Xaml.Controls.Charts.GridStripeVisibility.X);
                userType.AddEnumValue("Y", QuaneniaSoftware.UI.Xaml.Controls.Charts.GridStripeVisibility.Y);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 18:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ItemsControl"));
                userType.Activator = Activate_18_Legend;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 19:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 20:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_20_PieChart;
                userType.SetContentPropertyName("QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart.Series");
                userType.AddMemberName("Series");
                userType.AddMemberName("IsLegendVisible");
                userType.AddMemberName("LegendHorizontalPosition");
                userType.AddMemberName("LegendMargin");
                userType.AddMemberName("LegendStyle");
                userType.AddMemberName("LegendVerticalPosition");
                userType.AddMemberName("TetherBrush");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 21:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries>"));
                userType.CollectionAdd = VectorAdd_21_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 22:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_22_Collection;
                userType.CollectionAdd = VectorAdd_22_Collection;
                xamlType = userType;
                break;

            case 23:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_23_PieSeries;
                userType.AddMemberName("AreChildLabelsVisible");
                userType.AddMemberName("AreChildrenVisibleInLegend");
                userType.AddMemberName("AreLabelsVisible");
                userType.AddMemberName("ChildLabelBrush");
                userType.AddMemberName("ChildLabelPosition");
                userType.AddMemberName("ChildLabelStyle");
                userType.AddMemberName("ChildSliceLabelFormat");
                userType.AddMemberName("ChildSliceLabelFunc");
                userType.AddMemberName("ChildSliceTitlePath");
                userType.AddMemberName("ChildSliceValuePath");
                userType.AddMemberName("ChildrenLength");
                userType.AddMemberName("ChildrenPath");
                userType.AddMemberName("ChildrenPosition");
                userType.AddMemberName("IsOtherThresholdPercent");
                userType.AddMemberName("IsVisibleInLegend");
                userType.AddMemberName("ItemsSource");
                userType.AddMemberName("LabelBrush");
                userType.AddMemberName("LabelInsideFitMode");
                userType.AddMemberName("LabelPosition");
                userType.AddMemberName("LabelStyle");
                userType.AddMemberName("Length");
                userType.AddMemberName("OtherThreshold");
                userType.AddMemberName("SliceLabelFormat");
                userType.AddMemberName("SliceLabelFunc");
                userType.AddMemberName("SliceStyleSelector");
                userType.AddMemberName("SliceTitlePath");
                userType.AddMemberName("SliceValuePath");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 24:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Inside", QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSliceLabelPosition.Inside);
                userType.AddEnumValue("Sides", QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSliceLabelPosition.Sides);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 25:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 26:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.MulticastDelegate"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 27:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Delegate"));
                xamlType = userType;
                break;

            case 28:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                xamlType = userType;
                break;

            case 29:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 30:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Inside", QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeriesChildPosition.Inside);
                userType.AddEnumValue("Outside", QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeriesChildPosition.Outside);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 31:
                userType = new XamlUserType(this, typeName, type, null);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 32:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSliceLabelInsideFitMode.None);
                userType.AddEnumValue("Hide", QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSliceLabelInsideFitMode.Hide);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 33:
                userType = new XamlUserType(this, typeName, type, null);
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 34:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("CenterOutside", QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendHorizontalPosition.CenterOutside);
                userType.AddEnumValue("CenterInside", QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendHorizontalPosition.CenterInside);
                userType.AddEnumValue("LeftInside", QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendHorizontalPosition.LeftInside);
                userType.AddEnumValue("LeftOutside", QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendHorizontalPosition.LeftOutside);
                userType.AddEnumValue("RightInside", QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendHorizontalPosition.RightInside);
                userType.AddEnumValue("RightOutside", QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendHorizontalPosition.RightOutside);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 35:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("CenterOutside", QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendVerticalPosition.CenterOutside);
                userType.AddEnumValue("CenterInside", QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendVerticalPosition.CenterInside);
                userType.AddEnumValue("TopOutside", QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendVerticalPosition.TopOutside);
                userType.AddEnumValue("TopInside", QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendVerticalPosition.TopInside);
                userType.AddEnumValue("BottomOutside", QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendVerticalPosition.BottomOutside);
                userType.AddEnumValue("BottomInside", QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendVerticalPosition.BottomInside);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 36:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_36_PieSlice;
                userType.AddMemberName("CollisionPolygon");
                userType.AddMemberName("DrawingBounds");
                userType.AddMemberName("EndAngle");
                userType.AddMemberName("HoleRadius");
                userType.AddMemberName("LabelPosition");
                userType.AddMemberName("OriginalItems");
                userType.AddMemberName("PathData");
                userType.AddMemberName("Percentage");
                userType.AddMemberName("Radius");
                userType.AddMemberName("StartAngle");
                userType.AddMemberName("Title");
                userType.AddMemberName("Values");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 37:
                userType = new XamlUserType(this, typeName, type, null);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 38:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 39:
                userType = new XamlUserType(this, typeName, type, null);
                userType.CollectionAdd = VectorAdd_39_IList;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 40:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 41:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.AxisVisual"));
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 42:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 43:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.AddMemberName("TickMajorStyle");
                userType.AddMemberName("TickMinorStyle");
                userType.AddMemberName("AreLabelsVisible");
                userType.AddMemberName("AxisType");
                userType.AddMemberName("BarGroupSpacing");
                userType.AddMemberName("BarSpacing");
                userType.AddMemberName("AreMajorTicksVisible");
                userType.AddMemberName("AreMinorTicksVisible");
                userType.AddMemberName("LabelAngle");
                userType.AddMemberName("LabelFormat");
                userType.AddMemberName("LabelStyle");
                userType.AddMemberName("Position");
                userType.AddMemberName("Ranges");
                userType.AddMemberName("Title");
                userType.AddMemberName("TitleStyle");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 44:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 45:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 46:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("NearEdge", QuaneniaSoftware.UI.Xaml.Controls.Charts.AxisPosition.NearEdge);
                userType.AddEnumValue("FarEdge", QuaneniaSoftware.UI.Xaml.Controls.Charts.AxisPosition.FarEdge);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 47:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.DeferrableObservableItemCollection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange>"));
                userType.CollectionAdd = VectorAdd_47_XYRangeCollection;
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 48:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange>"));
                userType.CollectionAdd = VectorAdd_48_DeferrableObservableItemCollection;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 49:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange>"));
                userType.Activator = Activate_49_DeferrableObservableCollection;
                userType.CollectionAdd = VectorAdd_49_DeferrableObservableCollection;
                xamlType = userType;
                break;

            case 50:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange>"));
                userType.Activator = Activate_50_ObservableCollection;
                userType.CollectionAdd = VectorAdd_50_ObservableCollection;
                xamlType = userType;
                break;

            case 51:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_51_Collection;
                userType.CollectionAdd = VectorAdd_51_Collection;
                xamlType = userType;
                break;

            case 52:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_52_XYRange;
                userType.AddMemberName("Maximum");
                userType.AddMemberName("Minimum");
                userType.AddMemberName("Orientation");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 53:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 54:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_54_XYChart;
                userType.SetContentPropertyName("QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart.Series");
                userType.AddMemberName("Series");
                userType.AddMemberName("GridStripeAlternatingBrush");
                userType.AddMemberName("GridStripeBrush");
                userType.AddMemberName("GridLineMajorBrush");
                userType.AddMemberName("GridLineMinorBrush");
                userType.AddMemberName("AxisBaselineStyle");
                userType.AddMemberName("SeriesStyleSelector");
                userType.AddMemberName("GridLineMajorVisibility");
                userType.AddMemberName("GridLineMinorVisibility");
                userType.AddMemberName("GridStripeVisibility");
                userType.AddMemberName("IsAxisBaselineVisible");
                userType.AddMemberName("IsLegendVisible");
                userType.AddMemberName("LabelCollisionMode");
                userType.AddMemberName("LegendStyle");
                userType.AddMemberName("LegendHorizontalPosition");
                userType.AddMemberName("LegendVerticalPosition");
                userType.AddMemberName("LegendKeys");
                userType.AddMemberName("PaddingPercentage");
                userType.AddMemberName("XAxes");
                userType.AddMemberName("YAxes");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 55:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.DeferrableObservableItemCollection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase>"));
                userType.CollectionAdd = VectorAdd_55_XYSeriesCollection;
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 56:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase>"));
                userType.CollectionAdd = VectorAdd_56_DeferrableObservableItemCollection;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 57:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase>"));
                userType.Activator = Activate_57_DeferrableObservableCollection;
                userType.CollectionAdd = VectorAdd_57_DeferrableObservableCollection;
                xamlType = userType;
                break;

            case 58:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase>"));
                userType.Activator = Activate_58_ObservableCollection;
                userType.CollectionAdd = VectorAdd_58_ObservableCollection;
                xamlType = userType;
                break;

            case 59:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_59_Collection;
                userType.CollectionAdd = VectorAdd_59_Collection;
                xamlType = userType;
                break;

            case 60:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase"));
                userType.AddMemberName("LegendMarkerStyle");
                userType.AddMemberName("AggregationFactor");
                userType.AddMemberName("Chart");
                userType.AddMemberName("Description");
                userType.AddMemberName("IsAggregationEnabled");
                userType.AddMemberName("LegendStringFormat");
                userType.AddMemberName("MarkerStyle");
                userType.AddMemberName("PrimaryAggregationKind");
                userType.AddMemberName("RequiresSlottedLayout");
                userType.AddMemberName("SecondaryAggregationKind");
                userType.AddMemberName("StackKind");
                userType.AddMemberName("XAxis");
                userType.AddMemberName("XPath");
                userType.AddMemberName("YAxis");
                userType.AddMemberName("YPath");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 61:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.AddMemberName("Index");
                userType.AddMemberName("ItemsSource");
                userType.AddMemberName("LabelAngle");
                userType.AddMemberName("LabelFormat");
                userType.AddMemberName("LabelFunc");
                userType.AddMemberName("LabelStyle");
                userType.AddMemberName("LabelVisibility");
                userType.AddMemberName("LogicalOrientation");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 62:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Average", QuaneniaSoftware.UI.Xaml.Controls.Charts.AggregationKind.Average);
                userType.AddEnumValue("Maximum", QuaneniaSoftware.UI.Xaml.Controls.Charts.AggregationKind.Maximum);
                userType.AddEnumValue("Minimum", QuaneniaSoftware.UI.Xaml.Controls.Charts.AggregationKind.Minimum);
                userType.AddEnumValue("First", QuaneniaSoftware.UI.Xaml.Controls.Charts.AggregationKind.First);
                userType.AddEnumValue("Last", QuaneniaSoftware.UI.Xaml.Controls.Charts.AggregationKind.Last);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 63:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", QuaneniaSoftware.UI.Xaml.Controls.Charts.XYSeriesStackKind.None);
                userType.AddEnumValue("Normal", QuaneniaSoftware.UI.Xaml.Controls.Charts.XYSeriesStackKind.Normal);
                userType.AddEnumValue("Percentage", QuaneniaSoftware.UI.Xaml.Controls.Charts.XYSeriesStackKind.Percentage);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 64:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 65:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.MulticastDelegate"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 66:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Hidden", QuaneniaSoftware.UI.Xaml.Controls.Charts.LabelVisibility.Hidden);
                userType.AddEnumValue("Visible", QuaneniaSoftware.UI.Xaml.Controls.Charts.LabelVisibility.Visible);
                userType.AddEnumValue("PointerProximity", QuaneniaSoftware.UI.Xaml.Controls.Charts.LabelVisibility.PointerProximity);
                userType.AddEnumValue("PointerAxis", QuaneniaSoftware.UI.Xaml.Controls.Charts.LabelVisibility.PointerAxis);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 67:
                userType = new XamlUserType(this, typeName, type, null);
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 68:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey>"));
                userType.CollectionAdd = VectorAdd_68_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 69:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_69_Collection;
                userType.CollectionAdd = VectorAdd_69_Collection;
                xamlType = userType;
                break;

            case 70:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.ObservableObjectBase"));
                userType.Activator = Activate_70_LegendKey;
                userType.AddMemberName("Label");
                userType.AddMemberName("LegendMarkerStyle");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 71:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                xamlType = userType;
                break;

            case 72:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.DeferrableObservableItemCollection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase>"));
                userType.CollectionAdd = VectorAdd_72_XYAxisCollection;
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 73:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase>"));
                userType.CollectionAdd = VectorAdd_73_DeferrableObservableItemCollection;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 74:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase>"));
                userType.Activator = Activate_74_DeferrableObservableCollection;
                userType.CollectionAdd = VectorAdd_74_DeferrableObservableCollection;
                xamlType = userType;
                break;

            case 75:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase>"));
                userType.Activator = Activate_75_ObservableCollection;
                userType.CollectionAdd = VectorAdd_75_ObservableCollection;
                xamlType = userType;
                break;

            case 76:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_76_Collection;
                userType.CollectionAdd = VectorAdd_76_Collection;
                xamlType = userType;
                break;

            case 77:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.LineSeriesBase"));
                userType.Activator = Activate_77_AreaSeries;
                userType.AddMemberName("AreaStyle");
                userType.AddMemberName("LabelPositioningMode");
                userType.AddMemberName("LineVisibility");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 78:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase"));
                userType.AddMemberName("LineKind");
                userType.AddMemberName("LineStyle");
                userType.AddMemberName("MarkerVisibility");
                userType.AddMemberName("LabelPositioningMode");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 79:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("FromBaseline", QuaneniaSoftware.UI.Xaml.Controls.Charts.LabelPositioningMode.FromBaseline);
                userType.AddEnumValue("FromAverage", QuaneniaSoftware.UI.Xaml.Controls.Charts.LabelPositioningMode.FromAverage);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 80:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", QuaneniaSoftware.UI.Xaml.Controls.Charts.LineSeriesVisibility.None);
                userType.AddEnumValue("Positive", QuaneniaSoftware.UI.Xaml.Controls.Charts.LineSeriesVisibility.Positive);
                userType.AddEnumValue("Negative", QuaneniaSoftware.UI.Xaml.Controls.Charts.LineSeriesVisibility.Negative);
                userType.AddEnumValue("All", QuaneniaSoftware.UI.Xaml.Controls.Charts.LineSeriesVisibility.All);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 81:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Normal", QuaneniaSoftware.UI.Xaml.Controls.Charts.XYSeriesLineKind.Normal);
                userType.AddEnumValue("Spline", QuaneniaSoftware.UI.Xaml.Controls.Charts.XYSeriesLineKind.Spline);
                userType.AddEnumValue("Step", QuaneniaSoftware.UI.Xaml.Controls.Charts.XYSeriesLineKind.Step);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 82:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerVisibility.None);
                userType.AddEnumValue("Positive", QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerVisibility.Positive);
                userType.AddEnumValue("Negative", QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerVisibility.Negative);
                userType.AddEnumValue("High", QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerVisibility.High);
                userType.AddEnumValue("Low", QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerVisibility.Low);
                userType.AddEnumValue("First", QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerVisibility.First);
                userType.AddEnumValue("Last", QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerVisibility.Last);
                userType.AddEnumValue("All", QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerVisibility.All);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 83:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase"));
                userType.Activator = Activate_83_BarSeries;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 84:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase"));
                userType.AddMemberName("BarStyle");
                userType.AddMemberName("BarTemplate");
                userType.AddMemberName("LabelPositioningMode");
                userType.AddMemberName("MarkerVisibility");
                userType.AddMemberName("LogicalOrientation");
                userType.AddMemberName("Orientation");
                userType.AddMemberName("RequiresSlottedLayout");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 85:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 86:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.LineSeriesBase"));
                userType.Activator = Activate_86_LineSeries;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 87:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase"));
                userType.Activator = Activate_87_ScatterSeries;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 88:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.AxisVisual"));
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 89:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Panel"));
                userType.Activator = Activate_89_ChartPanel;
                userType.AddMemberName("IsLegendVisible");
                userType.AddMemberName("LegendHorizontalPosition");
                userType.AddMemberName("LegendVerticalPosition");
                userType.AddMemberName("PaddingPercentage");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 90:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 91:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.PaletteStyleSelectorBase`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteData>"));
                userType.Activator = Activate_91_SeriesPaletteStyleSelector;
                userType.SetContentPropertyName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.PaletteStyleSelectorBase`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteData>.Palette");
                userType.AddMemberName("AreaBrushCustom");
                userType.AddMemberName("AreaBrushKind");
                userType.AddMemberName("AreaTintColor");
                userType.AddMemberName("BarBrushCustom");
                userType.AddMemberName("BarStrokeBrushCustom");
                userType.AddMemberName("BarStrokeBrushKind");
                userType.AddMemberName("BarStrokeThickness");
                userType.AddMemberName("BarStrokeTintColor");
                userType.AddMemberName("BarTintColor");
                userType.AddMemberName("BarBrushKind");
                userType.AddMemberName("LineBrushCustom");
                userType.AddMemberName("LineBrushKind");
                userType.AddMemberName("LineTintColor");
                userType.AddMemberName("MarkerBrushCustom");
                userType.AddMemberName("MarkerBrushKind");
                userType.AddMemberName("MarkerTintColor");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 92:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetContentPropertyName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.PaletteStyleSelectorBase`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteData>.Palette");
                userType.AddMemberName("Palette");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 93:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_93_Palette;
                userType.SetContentPropertyName("QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.Palette.BaseColors");
                userType.AddMemberName("BaseColors");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 94:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Windows.UI.Color>"));
                userType.CollectionAdd = VectorAdd_94_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 95:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_95_Collection;
                userType.CollectionAdd = VectorAdd_95_Collection;
                xamlType = userType;
                break;

            case 96:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.AddMemberName("A");
                userType.AddMemberName("B");
                userType.AddMemberName("G");
                userType.AddMemberName("R");
                xamlType = userType;
                break;

            case 97:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 98:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Default", QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesBrushKind.Default);
                userType.AddEnumValue("Light", QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesBrushKind.Light);
                userType.AddEnumValue("Dark", QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesBrushKind.Dark);
                userType.AddEnumValue("SemiTransparent", QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesBrushKind.SemiTransparent);
                userType.AddEnumValue("SemiTransparentGradient", QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesBrushKind.SemiTransparentGradient);
                userType.AddEnumValue("DarkToLightGradient", QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesBrushKind.DarkToLightGradient);
                userType.AddEnumValue("LightToDarkGradient", QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesBrushKind.LightToDarkGradient);
                userType.AddEnumValue("CylinderGradient", QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesBrushKind.CylinderGradient);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            }
            return xamlType;
        }
    }
}
