#pragma warning disable 1591

namespace QuaneniaSoftware.Charts_Windows_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class XamlTypeInfoProvider
    {
        private global::System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider> _otherProviders;

        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByType(global::System.Type type)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType;
            if (_xamlTypeCacheByType.TryGetValue(type, out xamlType))
            {
                return xamlType;
            }

            int typeIndex = LookupTypeIndexByType(type);
            if(typeIndex != -1)
            {
                xamlType = CreateXamlType(typeIndex);
            }
            global::QuaneniaSoftware.Charts_Windows_XamlTypeInfo.XamlUserType userType = xamlType as global::QuaneniaSoftware.Charts_Windows_XamlTypeInfo.XamlUserType;
            if (xamlType==null || (userType != null && userType.IsReturnTypeStub && !userType.IsLocalType))
            {
                var xamlTypeOther = CheckOtherMetadataProvidersForType(type);
                if (xamlTypeOther != null && (xamlTypeOther.IsConstructible || xamlType == null))
                {
                    xamlType = xamlTypeOther;
                }
            }
            if (xamlType != null)
            {
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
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
            if(typeIndex != -1)
            {
                xamlType = CreateXamlType(typeIndex);
            }
            global::QuaneniaSoftware.Charts_Windows_XamlTypeInfo.XamlUserType userType = xamlType as global::QuaneniaSoftware.Charts_Windows_XamlTypeInfo.XamlUserType;
            if (xamlType==null || (userType != null && userType.IsReturnTypeStub && !userType.IsLocalType))
            {
                var xamlTypeOther = CheckOtherMetadataProvidersForName(typeName);
                if (xamlTypeOther != null && (xamlTypeOther.IsConstructible || xamlType == null))
                {
                    xamlType = xamlTypeOther;
                }
            }
            if (xamlType != null)
            {
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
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

        private string[] _typeNameTable;
        private global::System.Type[] _typeTable;

        private void InitTypeTables()
        {
            _typeNameTable = new string[99];
            _typeNameTable[0] = "QuaneniaSoftware.Products.Charts.ChartsLogo";
            _typeNameTable[1] = "Windows.UI.Xaml.Controls.Control";
            _typeNameTable[2] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarker";
            _typeNameTable[3] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerShapeKind";
            _typeNameTable[4] = "System.Enum";
            _typeNameTable[5] = "System.ValueType";
            _typeNameTable[6] = "Object";
            _typeNameTable[7] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.DataPointLabel";
            _typeNameTable[8] = "Windows.Foundation.Point";
            _typeNameTable[9] = "Windows.UI.Xaml.Media.Brush";
            _typeNameTable[10] = "String";
            _typeNameTable[11] = "Boolean";
            _typeNameTable[12] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.DataPointLabeler";
            _typeNameTable[13] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.LabelCollisionMode";
            _typeNameTable[14] = "Windows.UI.Xaml.Thickness";
            _typeNameTable[15] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual";
            _typeNameTable[16] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.GridLineVisibility";
            _typeNameTable[17] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.GridStripeVisibility";
            _typeNameTable[18] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.Legend";
            _typeNameTable[19] = "Windows.UI.Xaml.Controls.ItemsControl";
            _typeNameTable[20] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart";
            _typeNameTable[21] = "System.Collections.ObjectModel.ObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries>";
            _typeNameTable[22] = "System.Collections.ObjectModel.Collection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries>";
            _typeNameTable[23] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries";
            _typeNameTable[24] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSliceLabelPosition";
            _typeNameTable[25] = "Windows.UI.Xaml.Style";
            _typeNameTable[26] = "System.Func`4<Double, Object, String, String>";
            _typeNameTable[27] = "System.MulticastDelegate";
            _typeNameTable[28] = "System.Delegate";
            _typeNameTable[29] = "Double";
            _typeNameTable[30] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeriesChildPosition";
            _typeNameTable[31] = "System.Collections.IEnumerable";
            _typeNameTable[32] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSliceLabelInsideFitMode";
            _typeNameTable[33] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.IPieSliceStyleSelector";
            _typeNameTable[34] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendHorizontalPosition";
            _typeNameTable[35] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendVerticalPosition";
            _typeNameTable[36] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice";
            _typeNameTable[37] = "System.Collections.Generic.IEnumerable`1<Windows.Foundation.Point>";
            _typeNameTable[38] = "Windows.Foundation.Rect";
            _typeNameTable[39] = "System.Collections.Generic.IList`1<Object>";
            _typeNameTable[40] = "Windows.UI.Xaml.Media.Geometry";
            _typeNameTable[41] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XAxisVisual";
            _typeNameTable[42] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.AxisVisual";
            _typeNameTable[43] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase";
            _typeNameTable[44] = "System.Type";
            _typeNameTable[45] = "QuaneniaSoftware.UI.Xaml.Unit";
            _typeNameTable[46] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.AxisPosition";
            _typeNameTable[47] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRangeCollection";
            _typeNameTable[48] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.DeferrableObservableItemCollection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange>";
            _typeNameTable[49] = "QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange>";
            _typeNameTable[50] = "System.Collections.ObjectModel.ObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange>";
            _typeNameTable[51] = "System.Collections.ObjectModel.Collection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange>";
            _typeNameTable[52] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange";
            _typeNameTable[53] = "Windows.UI.Xaml.Controls.Orientation";
            _typeNameTable[54] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart";
            _typeNameTable[55] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYSeriesCollection";
            _typeNameTable[56] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.DeferrableObservableItemCollection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase>";
            _typeNameTable[57] = "QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase>";
            _typeNameTable[58] = "System.Collections.ObjectModel.ObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase>";
            _typeNameTable[59] = "System.Collections.ObjectModel.Collection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase>";
            _typeNameTable[60] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase";
            _typeNameTable[61] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase";
            _typeNameTable[62] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.AggregationKind";
            _typeNameTable[63] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYSeriesStackKind";
            _typeNameTable[64] = "Int32";
            _typeNameTable[65] = "System.Func`6<Object, Object, Object, Object, Object, String>";
            _typeNameTable[66] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.LabelVisibility";
            _typeNameTable[67] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.ISeriesStyleSelector";
            _typeNameTable[68] = "System.Collections.ObjectModel.ObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey>";
            _typeNameTable[69] = "System.Collections.ObjectModel.Collection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey>";
            _typeNameTable[70] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey";
            _typeNameTable[71] = "QuaneniaSoftware.UI.Xaml.ObservableObjectBase";
            _typeNameTable[72] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYAxisCollection";
            _typeNameTable[73] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.DeferrableObservableItemCollection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase>";
            _typeNameTable[74] = "QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase>";
            _typeNameTable[75] = "System.Collections.ObjectModel.ObservableCollection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase>";
            _typeNameTable[76] = "System.Collections.ObjectModel.Collection`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase>";
            _typeNameTable[77] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.AreaSeries";
            _typeNameTable[78] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.LineSeriesBase";
            _typeNameTable[79] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.LabelPositioningMode";
            _typeNameTable[80] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.LineSeriesVisibility";
            _typeNameTable[81] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.XYSeriesLineKind";
            _typeNameTable[82] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerVisibility";
            _typeNameTable[83] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.BarSeries";
            _typeNameTable[84] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase";
            _typeNameTable[85] = "Windows.UI.Xaml.DataTemplate";
            _typeNameTable[86] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.LineSeries";
            _typeNameTable[87] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.ScatterSeries";
            _typeNameTable[88] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.YAxisVisual";
            _typeNameTable[89] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.ChartPanel";
            _typeNameTable[90] = "Windows.UI.Xaml.Controls.Panel";
            _typeNameTable[91] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector";
            _typeNameTable[92] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.PaletteStyleSelectorBase`1<QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteData>";
            _typeNameTable[93] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.Palette";
            _typeNameTable[94] = "System.Collections.ObjectModel.ObservableCollection`1<Windows.UI.Color>";
            _typeNameTable[95] = "System.Collections.ObjectModel.Collection`1<Windows.UI.Color>";
            _typeNameTable[96] = "Windows.UI.Color";
            _typeNameTable[97] = "Byte";
            _typeNameTable[98] = "QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesBrushKind";

            _typeTable = new global::System.Type[99];
            _typeTable[0] = typeof(global::QuaneniaSoftware.Products.Charts.ChartsLogo);
            _typeTable[1] = typeof(global::Windows.UI.Xaml.Controls.Control);
            _typeTable[2] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarker);
            _typeTable[3] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerShapeKind);
            _typeTable[4] = typeof(global::System.Enum);
            _typeTable[5] = typeof(global::System.ValueType);
            _typeTable[6] = typeof(global::System.Object);
            _typeTable[7] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.DataPointLabel);
            _typeTable[8] = typeof(global::Windows.Foundation.Point);
            _typeTable[9] = typeof(global::Windows.UI.Xaml.Media.Brush);
            _typeTable[10] = typeof(global::System.String);
            _typeTable[11] = typeof(global::System.Boolean);
            _typeTable[12] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.DataPointLabeler);
            _typeTable[13] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LabelCollisionMode);
            _typeTable[14] = typeof(global::Windows.UI.Xaml.Thickness);
            _typeTable[15] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.GridVisual);
            _typeTable[16] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.GridLineVisibility);
            _typeTable[17] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.GridStripeVisibility);
            _typeTable[18] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.Legend);
            _typeTable[19] = typeof(global::Windows.UI.Xaml.Controls.ItemsControl);
            _typeTable[20] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart);
            _typeTable[21] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries>);
            _typeTable[22] = typeof(global::System.Collections.ObjectModel.Collection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries>);
            _typeTable[23] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries);
            _typeTable[24] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSliceLabelPosition);
            _typeTable[25] = typeof(global::Windows.UI.Xaml.Style);
            _typeTable[26] = typeof(global::System.Func<double, global::System.Object, global::System.String, global::System.String>);
            _typeTable[27] = typeof(global::System.MulticastDelegate);
            _typeTable[28] = typeof(global::System.Delegate);
            _typeTable[29] = typeof(global::System.Double);
            _typeTable[30] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeriesChildPosition);
            _typeTable[31] = typeof(global::System.Collections.IEnumerable);
            _typeTable[32] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSliceLabelInsideFitMode);
            _typeTable[33] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.IPieSliceStyleSelector);
            _typeTable[34] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendHorizontalPosition);
            _typeTable[35] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendVerticalPosition);
            _typeTable[36] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice);
            _typeTable[37] = typeof(global::System.Collections.Generic.IEnumerable<global::Windows.Foundation.Point>);
            _typeTable[38] = typeof(global::Windows.Foundation.Rect);
            _typeTable[39] = typeof(global::System.Collections.Generic.IList<global::System.Object>);
            _typeTable[40] = typeof(global::Windows.UI.Xaml.Media.Geometry);
            _typeTable[41] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XAxisVisual);
            _typeTable[42] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.AxisVisual);
            _typeTable[43] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase);
            _typeTable[44] = typeof(global::System.Type);
            _typeTable[45] = typeof(global::QuaneniaSoftware.UI.Xaml.Unit);
            _typeTable[46] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.AxisPosition);
            _typeTable[47] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRangeCollection);
            _typeTable[48] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.DeferrableObservableItemCollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange>);
            _typeTable[49] = typeof(global::QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange>);
            _typeTable[50] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange>);
            _typeTable[51] = typeof(global::System.Collections.ObjectModel.Collection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange>);
            _typeTable[52] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange);
            _typeTable[53] = typeof(global::Windows.UI.Xaml.Controls.Orientation);
            _typeTable[54] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart);
            _typeTable[55] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYSeriesCollection);
            _typeTable[56] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.DeferrableObservableItemCollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase>);
            _typeTable[57] = typeof(global::QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase>);
            _typeTable[58] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase>);
            _typeTable[59] = typeof(global::System.Collections.ObjectModel.Collection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase>);
            _typeTable[60] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase);
            _typeTable[61] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.SeriesBase);
            _typeTable[62] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.AggregationKind);
            _typeTable[63] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYSeriesStackKind);
            _typeTable[64] = typeof(global::System.Int32);
            _typeTable[65] = typeof(global::System.Func<global::System.Object, global::System.Object, global::System.Object, global::System.Object, global::System.Object, global::System.String>);
            _typeTable[66] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LabelVisibility);
            _typeTable[67] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.ISeriesStyleSelector);
            _typeTable[68] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey>);
            _typeTable[69] = typeof(global::System.Collections.ObjectModel.Collection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey>);
            _typeTable[70] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey);
            _typeTable[71] = typeof(global::QuaneniaSoftware.UI.Xaml.ObservableObjectBase);
            _typeTable[72] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYAxisCollection);
            _typeTable[73] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.DeferrableObservableItemCollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase>);
            _typeTable[74] = typeof(global::QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase>);
            _typeTable[75] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase>);
            _typeTable[76] = typeof(global::System.Collections.ObjectModel.Collection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase>);
            _typeTable[77] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.AreaSeries);
            _typeTable[78] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.LineSeriesBase);
            _typeTable[79] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LabelPositioningMode);
            _typeTable[80] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LineSeriesVisibility);
            _typeTable[81] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYSeriesLineKind);
            _typeTable[82] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarkerVisibility);
            _typeTable[83] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.BarSeries);
            _typeTable[84] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.BarSeriesBase);
            _typeTable[85] = typeof(global::Windows.UI.Xaml.DataTemplate);
            _typeTable[86] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LineSeries);
            _typeTable[87] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.ScatterSeries);
            _typeTable[88] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.YAxisVisual);
            _typeTable[89] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.ChartPanel);
            _typeTable[90] = typeof(global::Windows.UI.Xaml.Controls.Panel);
            _typeTable[91] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector);
            _typeTable[92] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.PaletteStyleSelectorBase<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteData>);
            _typeTable[93] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.Palette);
            _typeTable[94] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Windows.UI.Color>);
            _typeTable[95] = typeof(global::System.Collections.ObjectModel.Collection<global::Windows.UI.Color>);
            _typeTable[96] = typeof(global::Windows.UI.Color);
            _typeTable[97] = typeof(global::System.Byte);
            _typeTable[98] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesBrushKind);
        }

        private int LookupTypeIndexByName(string typeName)
        {
            if (_typeNameTable == null)
                InitTypeTables();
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
                InitTypeTables();
            for (int i=0; i<_typeTable.Length; i++)
            {
                if (type == _typeTable[i])
                {
                    return i;
                }
            }
            return -1;
        }

        private object Activate_0_ChartsLogo() { return new global::QuaneniaSoftware.Products.Charts.ChartsLogo(); }
        private object Activate_2_ChartMarker() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarker(); }
        private object Activate_12_DataPointLabeler() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.DataPointLabeler(); }
        private object Activate_18_Legend() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.Legend(); }
        private object Activate_20_PieChart() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieChart(); }
        private object Activate_21_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries>(); }
        private object Activate_22_Collection() { return new global::System.Collections.ObjectModel.Collection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries>(); }
        private object Activate_23_PieSeries() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries(); }
        private object Activate_36_PieSlice() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice(); }
        private object Activate_45_Unit() { return new global::QuaneniaSoftware.UI.Xaml.Unit(); }
        private object Activate_47_XYRangeCollection() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRangeCollection(); }
        private object Activate_49_DeferrableObservableCollection() { return new global::QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange>(); }
        private object Activate_50_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange>(); }
        private object Activate_51_Collection() { return new global::System.Collections.ObjectModel.Collection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange>(); }
        private object Activate_52_XYRange() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange(); }
        private object Activate_54_XYChart() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYChart(); }
        private object Activate_55_XYSeriesCollection() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYSeriesCollection(); }
        private object Activate_57_DeferrableObservableCollection() { return new global::QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase>(); }
        private object Activate_58_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase>(); }
        private object Activate_59_Collection() { return new global::System.Collections.ObjectModel.Collection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase>(); }
        private object Activate_68_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey>(); }
        private object Activate_69_Collection() { return new global::System.Collections.ObjectModel.Collection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey>(); }
        private object Activate_70_LegendKey() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey(); }
        private object Activate_72_XYAxisCollection() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYAxisCollection(); }
        private object Activate_74_DeferrableObservableCollection() { return new global::QuaneniaSoftware.UI.Xaml.DeferrableObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase>(); }
        private object Activate_75_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase>(); }
        private object Activate_76_Collection() { return new global::System.Collections.ObjectModel.Collection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase>(); }
        private object Activate_77_AreaSeries() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Charts.AreaSeries(); }
        private object Activate_83_BarSeries() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Charts.BarSeries(); }
        private object Activate_86_LineSeries() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LineSeries(); }
        private object Activate_87_ScatterSeries() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Charts.ScatterSeries(); }
        private object Activate_89_ChartPanel() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.ChartPanel(); }
        private object Activate_91_SeriesPaletteStyleSelector() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.SeriesPaletteStyleSelector(); }
        private object Activate_93_Palette() { return new global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes.Palette(); }
    }
}

#pragma warning restore 1591
