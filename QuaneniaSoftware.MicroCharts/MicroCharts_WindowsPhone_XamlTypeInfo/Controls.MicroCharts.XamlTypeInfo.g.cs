#pragma warning disable 108 // new keyword hiding

namespace QuaneniaSoftware.MicroCharts_WindowsPhone_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private Windows.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            XamlSystemBaseType xamlType = null;
            XamlUserType userType;
            string typeName = _typeNameTable[typeIndex];
            System.Type type = _typeTable[typeIndex];

            switch (typeIndex)
            {
            
            case 0: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_0_MicroBoxPlot;
                userType.AddMemberName("BoxStyle");
                userType.AddMemberName("MeanStyle");
                userType.AddMemberName("MedianStyle");
                userType.AddMemberName("OutlierStyle");
                userType.AddMemberName("WhiskerStyle");
                userType.AddMemberName("AreOutliersVisible");
                userType.AddMemberName("IqrMultiplier");
                userType.AddMemberName("IsMeanVisible");
                userType.AddMemberName("IsMedianVisible");
                userType.AddMemberName("LegendStringFormat");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("Minimum");
                userType.AddMemberName("Orientation");
                userType.AddMemberName("Values");
                userType.AddMemberName("WhiskerAscent");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 1:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            
            case 2:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            
            case 3:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            
            case 4:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            
            case 5:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            
            case 6:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            
            case 7:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            
            case 8:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            
            case 9: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_9_MicroBulletGraph;
                userType.AddMemberName("ComparativeMeasureAscent");
                userType.AddMemberName("ComparativeMeasureBrush");
                userType.AddMemberName("ComparativeMeasureExtent");
                userType.AddMemberName("ComparativeMeasureValue");
                userType.AddMemberName("FeaturedMeasureAscent");
                userType.AddMemberName("FeaturedMeasureBrush");
                userType.AddMemberName("FeaturedMeasureValue");
                userType.AddMemberName("LegendStringFormat");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("Minimum");
                userType.AddMemberName("Orientation");
                userType.AddMemberName("ProjectedMeasureBrush");
                userType.AddMemberName("ProjectedMeasureValue");
                userType.AddMemberName("QualitativeRanges");
                userType.AddMemberName("ThemeBaseColor");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 10:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            
            case 11: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRangeCollection
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange>"));
                userType.CollectionAdd = VectorAdd_11_MicroQualitativeRangeCollection;
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 12: // QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange>
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange>"));
                userType.Activator = Activate_12_DeferrableObservableCollection;
                userType.CollectionAdd = VectorAdd_12_DeferrableObservableCollection;
                xamlType = userType;
                break;
            
            case 13: // System.Collections.ObjectModel.ObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange>
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange>"));
                userType.Activator = Activate_13_ObservableCollection;
                userType.CollectionAdd = VectorAdd_13_ObservableCollection;
                xamlType = userType;
                break;
            
            case 14: // System.Collections.ObjectModel.Collection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange>
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_14_Collection;
                userType.CollectionAdd = VectorAdd_14_Collection;
                xamlType = userType;
                break;
            
            case 15: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_15_MicroQualitativeRange;
                userType.AddMemberName("Chart");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 16: // Windows.UI.Color
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.AddMemberName("A");
                userType.AddMemberName("B");
                userType.AddMemberName("G");
                userType.AddMemberName("R");
                xamlType = userType;
                break;
            
            case 17:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                xamlType = userType;
                break;
            
            case 18: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_18_MicroCandlestickChart;
                userType.AddMemberName("LossStyle");
                userType.AddMemberName("CloseValue");
                userType.AddMemberName("GainStyle");
                userType.AddMemberName("HighValue");
                userType.AddMemberName("LegendStringFormat");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("LowValue");
                userType.AddMemberName("Minimum");
                userType.AddMemberName("Orientation");
                userType.AddMemberName("OpenValue");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 19: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroChartMarker
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_19_MicroChartMarker;
                userType.AddMemberName("ShapeKind");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 20: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerShapeKind
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Diamond", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerShapeKind.Diamond);
                userType.AddEnumValue("Ellipse", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerShapeKind.Ellipse);
                userType.AddEnumValue("Hexagon", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerShapeKind.Hexagon);
                userType.AddEnumValue("Pentagon", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerShapeKind.Pentagon);
                userType.AddEnumValue("Octagon", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerShapeKind.Octagon);
                userType.AddEnumValue("Rectangle", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerShapeKind.Rectangle);
                userType.AddEnumValue("Star4Points", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerShapeKind.Star4Points);
                userType.AddEnumValue("Star5Points", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerShapeKind.Star5Points);
                userType.AddEnumValue("Star6Points", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerShapeKind.Star6Points);
                userType.AddEnumValue("Star8Points", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerShapeKind.Star8Points);
                userType.AddEnumValue("Triangle", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerShapeKind.Triangle);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 21:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                xamlType = userType;
                break;
            
            case 22: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartsLogo
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_22_MicroChartsLogo;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 23: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_23_MicroHeatMapPresenter;
                userType.AddMemberName("MarkerStyle");
                userType.AddMemberName("ColorMaximum");
                userType.AddMemberName("ColorMinimum");
                userType.AddMemberName("ColorValue");
                userType.AddMemberName("GradientStops");
                userType.AddMemberName("IsSizingEnabled");
                userType.AddMemberName("LegendStringFormat");
                userType.AddMemberName("SizeMaximum");
                userType.AddMemberName("SizeMinimum");
                userType.AddMemberName("SizeValue");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 24:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            
            case 25:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            
            case 26: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_26_MicroSegmentChart;
                userType.AddMemberName("ItemsPanel");
                userType.AddMemberName("DecreaseCommand");
                userType.AddMemberName("IncreaseCommand");
                userType.AddMemberName("ItemContainerStyle");
                userType.AddMemberName("Total");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 27:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            
            case 28:
                userType = new XamlUserType(this, typeName, type, null /* BaseType */);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            
            case 29:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            
            case 30: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChartItem
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_30_MicroSegmentChartItem;
                userType.AddMemberName("HighlightedBackground");
                userType.AddMemberName("IsHighlighted");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 31: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_31_MicroTrendIndicator;
                userType.AddMemberName("HigherTemplate");
                userType.AddMemberName("LowerTemplate");
                userType.AddMemberName("NeutralTemplate");
                userType.AddMemberName("OriginValue");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 32:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            
            case 33: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroChartBase"));
                userType.Activator = Activate_33_MicroXYChart;
                userType.SetContentPropertyName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart.Series");
                userType.AddMemberName("Series");
                userType.AddMemberName("AxisBaselineStyle");
                userType.AddMemberName("AxisBaselineValue");
                userType.AddMemberName("IsAxisBaselineVisible");
                userType.AddMemberName("IsHotTrackingEnabled");
                userType.AddMemberName("Ranges");
                userType.AddMemberName("XAxisMaximum");
                userType.AddMemberName("XAxisMinimum");
                userType.AddMemberName("YAxisMaximum");
                userType.AddMemberName("YAxisMinimum");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 34:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.AddMemberName("SeriesStyleSelector");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 35: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYSeriesCollection
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase>"));
                userType.CollectionAdd = VectorAdd_35_MicroXYSeriesCollection;
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 36: // QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase>
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase>"));
                userType.Activator = Activate_36_DeferrableObservableCollection;
                userType.CollectionAdd = VectorAdd_36_DeferrableObservableCollection;
                xamlType = userType;
                break;
            
            case 37: // System.Collections.ObjectModel.ObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase>
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase>"));
                userType.Activator = Activate_37_ObservableCollection;
                userType.CollectionAdd = VectorAdd_37_ObservableCollection;
                xamlType = userType;
                break;
            
            case 38: // System.Collections.ObjectModel.Collection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase>
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_38_Collection;
                userType.CollectionAdd = VectorAdd_38_Collection;
                xamlType = userType;
                break;
            
            case 39:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroSeriesBase"));
                userType.AddMemberName("LegendItemTemplate");
                userType.AddMemberName("LegendMarkerStyle");
                userType.AddMemberName("AggregationFactor");
                userType.AddMemberName("Chart");
                userType.AddMemberName("DataPoints");
                userType.AddMemberName("Description");
                userType.AddMemberName("IsAggregationEnabled");
                userType.AddMemberName("LegendStringFormat");
                userType.AddMemberName("MarkerFirstStyle");
                userType.AddMemberName("MarkerHighStyle");
                userType.AddMemberName("MarkerLastStyle");
                userType.AddMemberName("MarkerLowStyle");
                userType.AddMemberName("MarkerNegativeStyle");
                userType.AddMemberName("MarkerStyle");
                userType.AddMemberName("MarkerStyleKinds");
                userType.AddMemberName("PrimaryAggregationKind");
                userType.AddMemberName("SecondaryAggregationKind");
                userType.AddMemberName("StackKind");
                userType.AddMemberName("XPath");
                userType.AddMemberName("YPath");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 40:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.AddMemberName("Index");
                userType.AddMemberName("ItemsSource");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 41:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroDataPointCollectionViewBase`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYDataPoint>"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 42:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 43: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerStyleKinds
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerStyleKinds.None);
                userType.AddEnumValue("Negative", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerStyleKinds.Negative);
                userType.AddEnumValue("High", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerStyleKinds.High);
                userType.AddEnumValue("Low", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerStyleKinds.Low);
                userType.AddEnumValue("First", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerStyleKinds.First);
                userType.AddEnumValue("Last", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerStyleKinds.Last);
                userType.AddEnumValue("All", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerStyleKinds.All);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 44: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAggregationKind
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Average", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAggregationKind.Average);
                userType.AddEnumValue("Maximum", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAggregationKind.Maximum);
                userType.AddEnumValue("Minimum", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAggregationKind.Minimum);
                userType.AddEnumValue("First", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAggregationKind.First);
                userType.AddEnumValue("Last", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAggregationKind.Last);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 45: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYSeriesStackKind
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYSeriesStackKind.None);
                userType.AddEnumValue("Normal", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYSeriesStackKind.Normal);
                userType.AddEnumValue("Percentage", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYSeriesStackKind.Percentage);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 46: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSeriesStyleSelector
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_46_MicroSeriesStyleSelector;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 47: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRangeCollection
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange>"));
                userType.CollectionAdd = VectorAdd_47_MicroXYRangeCollection;
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 48: // QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange>
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange>"));
                userType.Activator = Activate_48_DeferrableObservableCollection;
                userType.CollectionAdd = VectorAdd_48_DeferrableObservableCollection;
                xamlType = userType;
                break;
            
            case 49: // System.Collections.ObjectModel.ObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange>
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange>"));
                userType.Activator = Activate_49_ObservableCollection;
                userType.CollectionAdd = VectorAdd_49_ObservableCollection;
                xamlType = userType;
                break;
            
            case 50: // System.Collections.ObjectModel.Collection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange>
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_50_Collection;
                userType.CollectionAdd = VectorAdd_50_Collection;
                xamlType = userType;
                break;
            
            case 51: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_51_MicroXYRange;
                userType.AddMemberName("Chart");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("Minimum");
                userType.AddMemberName("Orientation");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 52: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase"));
                userType.Activator = Activate_52_MicroAreaSeries;
                userType.AddMemberName("AreaNegativeStyle");
                userType.AddMemberName("AreaStyle");
                userType.AddMemberName("AreaStyleKinds");
                userType.AddMemberName("LineVisibility");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 53: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase"));
                userType.AddMemberName("LineNegativeStyle");
                userType.AddMemberName("LineKind");
                userType.AddMemberName("LineStyle");
                userType.AddMemberName("LineStyleKinds");
                userType.AddMemberName("MarkerVisibility");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 54: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeriesStyleKinds
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeriesStyleKinds.None);
                userType.AddEnumValue("Negative", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeriesStyleKinds.Negative);
                userType.AddEnumValue("All", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeriesStyleKinds.All);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 55: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroLineSeriesVisibility
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroLineSeriesVisibility.None);
                userType.AddEnumValue("Positive", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroLineSeriesVisibility.Positive);
                userType.AddEnumValue("Negative", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroLineSeriesVisibility.Negative);
                userType.AddEnumValue("All", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroLineSeriesVisibility.All);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 56: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYSeriesLineKind
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Normal", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYSeriesLineKind.Normal);
                userType.AddEnumValue("Spline", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYSeriesLineKind.Spline);
                userType.AddEnumValue("Step", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYSeriesLineKind.Step);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 57: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroLineSeriesStyleKinds
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroLineSeriesStyleKinds.None);
                userType.AddEnumValue("Negative", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroLineSeriesStyleKinds.Negative);
                userType.AddEnumValue("All", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroLineSeriesStyleKinds.All);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 58: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerVisibility
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerVisibility.None);
                userType.AddEnumValue("Positive", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerVisibility.Positive);
                userType.AddEnumValue("Negative", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerVisibility.Negative);
                userType.AddEnumValue("High", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerVisibility.High);
                userType.AddEnumValue("Low", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerVisibility.Low);
                userType.AddEnumValue("First", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerVisibility.First);
                userType.AddEnumValue("Last", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerVisibility.Last);
                userType.AddEnumValue("All", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerVisibility.All);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 59: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBarSeries
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase"));
                userType.Activator = Activate_59_MicroBarSeries;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 60: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase"));
                userType.AddMemberName("BarHighStyle");
                userType.AddMemberName("BarLowStyle");
                userType.AddMemberName("BarNegativeStyle");
                userType.AddMemberName("BarSpacing");
                userType.AddMemberName("BarStyle");
                userType.AddMemberName("BarStyleKinds");
                userType.AddMemberName("MarkerVisibility");
                userType.AddMemberName("Orientation");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 61: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBarSeriesStyleKinds
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBarSeriesStyleKinds.None);
                userType.AddEnumValue("Negative", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBarSeriesStyleKinds.Negative);
                userType.AddEnumValue("High", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBarSeriesStyleKinds.High);
                userType.AddEnumValue("Low", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBarSeriesStyleKinds.Low);
                userType.AddEnumValue("All", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBarSeriesStyleKinds.All);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 62: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroLineSeries
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase"));
                userType.Activator = Activate_62_MicroLineSeries;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 63: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroScatterSeries
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase"));
                userType.Activator = Activate_63_MicroScatterSeries;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 64: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroWinLossSeries
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase"));
                userType.Activator = Activate_64_MicroWinLossSeries;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 65: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroChartCanvas
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Panel"));
                userType.Activator = Activate_65_MicroChartCanvas;
                userType.AddMemberName("X");
                userType.AddMemberName("Y");
                userType.AddMemberName("ZIndex");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 66:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            
            case 67:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            
            case 68: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSeriesStyleSelector"));
                userType.Activator = Activate_68_MicroSeriesPaletteStyleSelector;
                userType.SetContentPropertyName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector.Palette");
                userType.AddMemberName("Palette");
                userType.AddMemberName("AreaBrushCustom");
                userType.AddMemberName("AreaBrushKind");
                userType.AddMemberName("AreaTintColor");
                userType.AddMemberName("AreaHighBrushCustom");
                userType.AddMemberName("AreaHighBrushKind");
                userType.AddMemberName("AreaHighTintColor");
                userType.AddMemberName("AreaLowBrushCustom");
                userType.AddMemberName("AreaLowBrushKind");
                userType.AddMemberName("AreaLowTintColor");
                userType.AddMemberName("AreaNegativeBrushCustom");
                userType.AddMemberName("AreaNegativeBrushKind");
                userType.AddMemberName("AreaNegativeTintColor");
                userType.AddMemberName("LineBrushCustom");
                userType.AddMemberName("LineBrushKind");
                userType.AddMemberName("LineTintColor");
                userType.AddMemberName("LineNegativeBrushCustom");
                userType.AddMemberName("LineNegativeBrushKind");
                userType.AddMemberName("LineNegativeTintColor");
                userType.AddMemberName("MarkerBrushCustom");
                userType.AddMemberName("MarkerBrushKind");
                userType.AddMemberName("MarkerTintColor");
                userType.AddMemberName("MarkerFirstBrushCustom");
                userType.AddMemberName("MarkerFirstBrushKind");
                userType.AddMemberName("MarkerFirstTintColor");
                userType.AddMemberName("MarkerHighBrushCustom");
                userType.AddMemberName("MarkerHighBrushKind");
                userType.AddMemberName("MarkerHighTintColor");
                userType.AddMemberName("MarkerLastBrushCustom");
                userType.AddMemberName("MarkerLastBrushKind");
                userType.AddMemberName("MarkerLastTintColor");
                userType.AddMemberName("MarkerLowBrushCustom");
                userType.AddMemberName("MarkerLowBrushKind");
                userType.AddMemberName("MarkerLowTintColor");
                userType.AddMemberName("MarkerNegativeBrushCustom");
                userType.AddMemberName("MarkerNegativeBrushKind");
                userType.AddMemberName("MarkerNegativeTintColor");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 69: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroPalette
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_69_MicroPalette;
                userType.SetContentPropertyName("QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroPalette.BaseColors");
                userType.AddMemberName("BaseColors");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 70: // System.Collections.ObjectModel.ObservableCollection`1<Windows.UI.Color>
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Windows.UI.Color>"));
                userType.CollectionAdd = VectorAdd_70_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            
            case 71: // System.Collections.ObjectModel.Collection`1<Windows.UI.Color>
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_71_Collection;
                userType.CollectionAdd = VectorAdd_71_Collection;
                xamlType = userType;
                break;
            
            case 72:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            
            case 73: // QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Default", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind.Default);
                userType.AddEnumValue("Light", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind.Light);
                userType.AddEnumValue("Dark", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind.Dark);
                userType.AddEnumValue("SemiTransparent", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind.SemiTransparent);
                userType.AddEnumValue("DarkToLightGradient", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind.DarkToLightGradient);
                userType.AddEnumValue("LightToDarkGradient", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind.LightToDarkGradient);
                userType.AddEnumValue("Complement", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind.Complement);
                userType.AddEnumValue("ComplementLight", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind.ComplementLight);
                userType.AddEnumValue("ComplementDark", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind.ComplementDark);
                userType.AddEnumValue("ComplementSemiTransparent", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind.ComplementSemiTransparent);
                userType.AddEnumValue("ComplementDarkToLightGradient", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind.ComplementDarkToLightGradient);
                userType.AddEnumValue("ComplementLightToDarkGradient", QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind.ComplementLightToDarkGradient);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            
            case 74:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            
            case 75:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Shapes.Path"));
                userType.Activator = Activate_75_Triangle;
                userType.AddMemberName("ApexSide");
                userType.AddMemberName("IsClosed");
                xamlType = userType;
                break;
            
            case 76:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            
            case 77: // QuaneniaSoftware.UI.Xaml.Controls.Side
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Left", QuaneniaSoftware.UI.Xaml.Controls.Side.Left);
                userType.AddEnumValue("Top", QuaneniaSoftware.UI.Xaml.Controls.Side.Top);
                userType.AddEnumValue("Right", QuaneniaSoftware.UI.Xaml.Controls.Side.Right);
                userType.AddEnumValue("Bottom", QuaneniaSoftware.UI.Xaml.Controls.Side.Bottom);
                xamlType = userType;
                break;
            }

            return xamlType;
        }

    }
}
