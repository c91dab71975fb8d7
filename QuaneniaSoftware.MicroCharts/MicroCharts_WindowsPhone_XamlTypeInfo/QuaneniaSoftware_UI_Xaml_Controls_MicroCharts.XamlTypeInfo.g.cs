namespace QuaneniaSoftware.MicroCharts_WindowsPhone_XamlTypeInfo
{
    /// <summary>
    /// XamlTypeInfoProvider provides System.Type to IXamlType, and string type names to IXamlType mapping information for a XAML parser.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal partial class XamlTypeInfoProvider
    {
        private string[] _typeNameTable;
        private global::System.Type[] _typeTable;
        private global::System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider> _otherProviders;

        private object Activate_0_MicroBoxPlot()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot();
        }
        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByType(global::System.Type type)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType;
            if (_xamlTypeCacheByType.TryGetValue(type, out xamlType))
            {
                return xamlType;
            }
            int typeIndex = LookupTypeIndexByType(type);
            if (typeIndex != -1)
            {
                xamlType = CreateXamlType(typeIndex);
            }
            global::QuaneniaSoftware.MicroCharts_WindowsPhone_XamlTypeInfo.XamlUserType xamlUserType;
            if (xamlType == null || (xamlUserType = (xamlType as global::QuaneniaSoftware.MicroCharts_WindowsPhone_XamlTypeInfo.XamlUserType)) != null && xamlUserType.IsReturnTypeStub && !xamlUserType.IsLocalType)
            {
                // We are either looking up a non user type or a user type from a referenced assembly, so check for other metadata providers.
                global::Windows.UI.Xaml.Markup.IXamlType otherXamlType = CheckOtherMetadataProvidersForType(type);
                if (otherXamlType != null)
                {
                    if (otherXamlType.IsConstructible || xamlType == null)
                    {
                        xamlType = otherXamlType;
                    }
                }
            }
            if (xamlType != null)
            {
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add((global::System.Type)xamlType.UnderlyingType, xamlType);
            }
            return xamlType;
        }
        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByName(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }
            global::Windows.UI.Xaml.Markup.IXamlType xamlType;
            if (_xamlTypeCacheByName.TryGetValue(typeName, out xamlType))
            {
                return xamlType;
            }
            int typeIndex = LookupTypeIndexByName(typeName);
            if (typeIndex != -1)
            {
                xamlType = CreateXamlType(typeIndex);
            }
            global::QuaneniaSoftware.MicroCharts_WindowsPhone_XamlTypeInfo.XamlUserType xamlUserType;
            if (xamlType == null || (xamlUserType = (xamlType as global::QuaneniaSoftware.MicroCharts_WindowsPhone_XamlTypeInfo.XamlUserType)) != null && xamlUserType.IsReturnTypeStub && !xamlUserType.IsLocalType)
            {
                // We are either looking up a non user type or a user type from a referenced assembly, so check for other metadata providers.
                global::Windows.UI.Xaml.Markup.IXamlType otherXamlType = CheckOtherMetadataProvidersForName(typeName);
                if (otherXamlType != null)
                {
                    if (otherXamlType.IsConstructible || xamlType == null)
                    {
                        xamlType = otherXamlType;
                    }
                }
            }
            if (xamlType != null)
            {
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add((global::System.Type)xamlType.UnderlyingType, xamlType);
            }
            return xamlType;
        }
        public global::Windows.UI.Xaml.Markup.IXamlMember GetMemberByLongName(string longMemberName)
        {
            if (string.IsNullOrEmpty(longMemberName))
            {
                return null;
            }
            global::Windows.UI.Xaml.Markup.IXamlMember xamlMember;
            if (_xamlMembers.TryGetValue(longMemberName, out xamlMember))
            {
                return xamlMember;
            }
            xamlMember = CreateXamlMember(longMemberName);
            if (xamlMember != null)
            {
                _xamlMembers.Add(longMemberName, xamlMember);
            }
            return xamlMember;
        }
        private void InitTypeTables()
        {
            _typeNameTable = new string[78];
            _typeNameTable[0] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot";
            _typeNameTable[1] = "Windows.UI.Xaml.Controls.Control";
            _typeNameTable[2] = "Windows.UI.Xaml.Style";
            _typeNameTable[3] = "Boolean";
            _typeNameTable[4] = "Double";
            _typeNameTable[5] = "String";
            _typeNameTable[6] = "Windows.UI.Xaml.Controls.Orientation";
            _typeNameTable[7] = "Object";
            _typeNameTable[8] = "QuaneniaSoftware.UI.Xaml.Unit";
            _typeNameTable[9] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph";
            _typeNameTable[10] = "Windows.UI.Xaml.Media.Brush";
            _typeNameTable[11] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRangeCollection";
            _typeNameTable[12] = "QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange>";
            _typeNameTable[13] = "System.Collections.ObjectModel.ObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange>";
            _typeNameTable[14] = "System.Collections.ObjectModel.Collection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange>";
            _typeNameTable[15] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange";
            _typeNameTable[16] = "Windows.UI.Color";
            _typeNameTable[17] = "System.ValueType";
            _typeNameTable[18] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart";
            _typeNameTable[19] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarker";
            _typeNameTable[20] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerShapeKind";
            _typeNameTable[21] = "System.Enum";
            _typeNameTable[22] = "QuaneniaSoftware.Products.MicroCharts.MicroChartsLogo";
            _typeNameTable[23] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter";
            _typeNameTable[24] = "Windows.UI.Xaml.Controls.ContentControl";
            _typeNameTable[25] = "Windows.UI.Xaml.Media.GradientStopCollection";
            _typeNameTable[26] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart";
            _typeNameTable[27] = "Windows.UI.Xaml.Controls.ItemsPanelTemplate";
            _typeNameTable[28] = "System.Windows.Input.ICommand";
            _typeNameTable[29] = "Int32";
            _typeNameTable[30] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChartItem";
            _typeNameTable[31] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator";
            _typeNameTable[32] = "Windows.UI.Xaml.DataTemplate";
            _typeNameTable[33] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart";
            _typeNameTable[34] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroChartBase";
            _typeNameTable[35] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYSeriesCollection";
            _typeNameTable[36] = "QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase>";
            _typeNameTable[37] = "System.Collections.ObjectModel.ObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase>";
            _typeNameTable[38] = "System.Collections.ObjectModel.Collection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase>";
            _typeNameTable[39] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase";
            _typeNameTable[40] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroSeriesBase";
            _typeNameTable[41] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYDataPointCollectionView";
            _typeNameTable[42] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroDataPointCollectionViewBase`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYDataPoint>";
            _typeNameTable[43] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerStyleKinds";
            _typeNameTable[44] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAggregationKind";
            _typeNameTable[45] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYSeriesStackKind";
            _typeNameTable[46] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSeriesStyleSelector";
            _typeNameTable[47] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRangeCollection";
            _typeNameTable[48] = "QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange>";
            _typeNameTable[49] = "System.Collections.ObjectModel.ObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange>";
            _typeNameTable[50] = "System.Collections.ObjectModel.Collection`1<QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange>";
            _typeNameTable[51] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange";
            _typeNameTable[52] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries";
            _typeNameTable[53] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase";
            _typeNameTable[54] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeriesStyleKinds";
            _typeNameTable[55] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroLineSeriesVisibility";
            _typeNameTable[56] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYSeriesLineKind";
            _typeNameTable[57] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroLineSeriesStyleKinds";
            _typeNameTable[58] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerVisibility";
            _typeNameTable[59] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBarSeries";
            _typeNameTable[60] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase";
            _typeNameTable[61] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBarSeriesStyleKinds";
            _typeNameTable[62] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroLineSeries";
            _typeNameTable[63] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroScatterSeries";
            _typeNameTable[64] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroWinLossSeries";
            _typeNameTable[65] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroChartCanvas";
            _typeNameTable[66] = "Windows.UI.Xaml.Controls.Panel";
            _typeNameTable[67] = "Windows.UI.Xaml.UIElement";
            _typeNameTable[68] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector";
            _typeNameTable[69] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroPalette";
            _typeNameTable[70] = "System.Collections.ObjectModel.ObservableCollection`1<Windows.UI.Color>";
            _typeNameTable[71] = "System.Collections.ObjectModel.Collection`1<Windows.UI.Color>";
            _typeNameTable[72] = "Byte";
            _typeNameTable[73] = "QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind";
            _typeNameTable[74] = "System.Nullable`1<Windows.UI.Color>";
            _typeNameTable[75] = "QuaneniaSoftware.UI.Xaml.Shapes.Triangle";
            _typeNameTable[76] = "Windows.UI.Xaml.Shapes.Path";
            _typeNameTable[77] = "QuaneniaSoftware.UI.Xaml.Controls.Side";
            _typeTable = new global::System.Type[78];
            _typeTable[0] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot);
            _typeTable[1] = typeof(global::Windows.UI.Xaml.Controls.Control);
            _typeTable[2] = typeof(global::Windows.UI.Xaml.Style);
            _typeTable[3] = typeof(bool);
            _typeTable[4] = typeof(double);
            _typeTable[5] = typeof(string);
            _typeTable[6] = typeof(global::Windows.UI.Xaml.Controls.Orientation);
            _typeTable[7] = typeof(object);
            _typeTable[8] = typeof(global::QuaneniaSoftware.UI.Xaml.Unit);
            _typeTable[9] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph);
            _typeTable[10] = typeof(global::Windows.UI.Xaml.Media.Brush);
            _typeTable[11] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRangeCollection);
            _typeTable[12] = typeof(global::QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange>);
            _typeTable[13] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange>);
            _typeTable[14] = typeof(global::System.Collections.ObjectModel.Collection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange>);
            _typeTable[15] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange);
            _typeTable[16] = typeof(global::Windows.UI.Color);
            _typeTable[17] = typeof(global::System.ValueType);
            _typeTable[18] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart);
            _typeTable[19] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarker);
            _typeTable[20] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerShapeKind);
            _typeTable[21] = typeof(global::System.Enum);
            _typeTable[22] = typeof(global::QuaneniaSoftware.Products.MicroCharts.MicroChartsLogo);
            _typeTable[23] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter);
            _typeTable[24] = typeof(global::Windows.UI.Xaml.Controls.ContentControl);
            _typeTable[25] = typeof(global::Windows.UI.Xaml.Media.GradientStopCollection);
            _typeTable[26] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart);
            _typeTable[27] = typeof(global::Windows.UI.Xaml.Controls.ItemsPanelTemplate);
            _typeTable[28] = typeof(global::System.Windows.Input.ICommand);
            _typeTable[29] = typeof(int);
            _typeTable[30] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChartItem);
            _typeTable[31] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator);
            _typeTable[32] = typeof(global::Windows.UI.Xaml.DataTemplate);
            _typeTable[33] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart);
            _typeTable[34] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroChartBase);
            _typeTable[35] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYSeriesCollection);
            _typeTable[36] = typeof(global::QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase>);
            _typeTable[37] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase>);
            _typeTable[38] = typeof(global::System.Collections.ObjectModel.Collection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase>);
            _typeTable[39] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase);
            _typeTable[40] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroSeriesBase);
            _typeTable[41] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYDataPointCollectionView);
            _typeTable[42] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroDataPointCollectionViewBase<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYDataPoint>);
            _typeTable[43] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerStyleKinds);
            _typeTable[44] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAggregationKind);
            _typeTable[45] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYSeriesStackKind);
            _typeTable[46] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSeriesStyleSelector);
            _typeTable[47] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRangeCollection);
            _typeTable[48] = typeof(global::QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange>);
            _typeTable[49] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange>);
            _typeTable[50] = typeof(global::System.Collections.ObjectModel.Collection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange>);
            _typeTable[51] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange);
            _typeTable[52] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries);
            _typeTable[53] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroLineSeriesBase);
            _typeTable[54] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeriesStyleKinds);
            _typeTable[55] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroLineSeriesVisibility);
            _typeTable[56] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYSeriesLineKind);
            _typeTable[57] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroLineSeriesStyleKinds);
            _typeTable[58] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerVisibility);
            _typeTable[59] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBarSeries);
            _typeTable[60] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroBarSeriesBase);
            _typeTable[61] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBarSeriesStyleKinds);
            _typeTable[62] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroLineSeries);
            _typeTable[63] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroScatterSeries);
            _typeTable[64] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroWinLossSeries);
            _typeTable[65] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroChartCanvas);
            _typeTable[66] = typeof(global::Windows.UI.Xaml.Controls.Panel);
            _typeTable[67] = typeof(global::Windows.UI.Xaml.UIElement);
            _typeTable[68] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector);
            _typeTable[69] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroPalette);
            _typeTable[70] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Windows.UI.Color>);
            _typeTable[71] = typeof(global::System.Collections.ObjectModel.Collection<global::Windows.UI.Color>);
            _typeTable[72] = typeof(byte);
            _typeTable[73] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind);
            _typeTable[74] = typeof(global::System.Nullable<global::Windows.UI.Color>);
            _typeTable[75] = typeof(global::QuaneniaSoftware.UI.Xaml.Shapes.Triangle);
            _typeTable[76] = typeof(global::Windows.UI.Xaml.Shapes.Path);
            _typeTable[77] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Side);
        }
        private int LookupTypeIndexByName(string typeName)
        {
            if (_typeNameTable == null)
            {
                InitTypeTables();
            }
            for (int i=0; i<_typeNameTable.Length; i++)
            {
                if (string.CompareOrdinal(_typeNameTable[i], typeName) == 0)
                {
                    return i;
                }
            }
            return -1;
        }
        private int LookupTypeIndexByType(global::System.Type type)
        {
            if (_typeTable == null)
            {
                InitTypeTables();
            }
            for (int i=0; i<_typeTable.Length; i++)
            {
                if (type == _typeTable[i])
                {
                    return i;
                }
            }
            return -1;
        }
        private object Activate_8_Unit()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Unit();
        }
        private object Activate_9_MicroBulletGraph()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph();
        }
        private object Activate_12_DeferrableObservableCollection()
        {
            return new global::QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange>();
        }
        private object Activate_13_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange>();
        }
        private object Activate_14_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange>();
        }
        private object Activate_15_MicroQualitativeRange()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange();
        }
        private object Activate_18_MicroCandlestickChart()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart();
        }
        private object Activate_19_MicroChartMarker()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarker();
        }
        private object Activate_22_MicroChartsLogo()
        {
            return new global::QuaneniaSoftware.Products.MicroCharts.MicroChartsLogo();
        }
        private object Activate_23_MicroHeatMapPresenter()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter();
        }
        private object Activate_26_MicroSegmentChart()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChart();
        }
        private object Activate_30_MicroSegmentChartItem()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSegmentChartItem();
        }
        private object Activate_31_MicroTrendIndicator()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroTrendIndicator();
        }
        private object Activate_33_MicroXYChart()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYChart();
        }
        private object Activate_36_DeferrableObservableCollection()
        {
            return new global::QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase>();
        }
        private object Activate_37_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase>();
        }
        private object Activate_38_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase>();
        }
        private object Activate_46_MicroSeriesStyleSelector()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroSeriesStyleSelector();
        }
        private object Activate_48_DeferrableObservableCollection()
        {
            return new global::QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange>();
        }
        private object Activate_49_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange>();
        }
        private object Activate_50_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange>();
        }
        private object Activate_51_MicroXYRange()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange();
        }
        private object Activate_52_MicroAreaSeries()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroAreaSeries();
        }
        private object Activate_59_MicroBarSeries()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBarSeries();
        }
        private object Activate_62_MicroLineSeries()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroLineSeries();
        }
        private object Activate_63_MicroScatterSeries()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroScatterSeries();
        }
        private object Activate_64_MicroWinLossSeries()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroWinLossSeries();
        }
        private object Activate_65_MicroChartCanvas()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroChartCanvas();
        }
        private object Activate_68_MicroSeriesPaletteStyleSelector()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector();
        }
        private object Activate_69_MicroPalette()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroPalette();
        }
        private object Activate_70_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<global::Windows.UI.Color>();
        }
        private object Activate_71_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::Windows.UI.Color>();
        }
        private object Activate_75_Triangle()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Shapes.Triangle();
        }
        private void VectorAdd_11_MicroQualitativeRangeCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange> vector = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange>)instance;
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange microQualitativeRange = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange)item;
            vector.Add(microQualitativeRange);
        }
        private void VectorAdd_12_DeferrableObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange> vector = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange>)instance;
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange microQualitativeRange = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange)item;
            vector.Add(microQualitativeRange);
        }
        private void VectorAdd_13_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange> vector = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange>)instance;
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange microQualitativeRange = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange)item;
            vector.Add(microQualitativeRange);
        }
        private void VectorAdd_14_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange> vector = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange>)instance;
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange microQualitativeRange = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange)item;
            vector.Add(microQualitativeRange);
        }
        private void VectorAdd_35_MicroXYSeriesCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase> vector = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase>)instance;
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase microXYSeriesBase = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)item;
            vector.Add(microXYSeriesBase);
        }
        private void VectorAdd_36_DeferrableObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase> vector = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase>)instance;
            global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase microXYSeriesBase = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)item;
            vector.Add(microXYSeriesBase);
        }
    }
}
