#pragma warning disable 1591

namespace QuaneniaSoftware.MicroCharts_WindowsPhone_XamlTypeInfo
{
    partial class XamlTypeInfoProvider
    {
        private void set_138_MicroSeriesPaletteStyleSelector_AreaNegativeBrushCustom(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.AreaNegativeBrushCustom = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_139_MicroSeriesPaletteStyleSelector_AreaNegativeBrushKind(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            return that.AreaNegativeBrushKind;
        }

        private void set_139_MicroSeriesPaletteStyleSelector_AreaNegativeBrushKind(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.AreaNegativeBrushKind = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind)value;
        }

        private object get_140_MicroSeriesPaletteStyleSelector_AreaNegativeTintColor(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            return that.AreaNegativeTintColor;
        }

        private void set_140_MicroSeriesPaletteStyleSelector_AreaNegativeTintColor(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.AreaNegativeTintColor = (global::System.Nullable<global::Windows.UI.Color>)value;
        }

        private object get_141_MicroSeriesPaletteStyleSelector_LineBrushCustom(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            return that.LineBrushCustom;
        }

        private void set_141_MicroSeriesPaletteStyleSelector_LineBrushCustom(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.LineBrushCustom = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_142_MicroSeriesPaletteStyleSelector_LineBrushKind(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            return that.LineBrushKind;
        }

        private void set_142_MicroSeriesPaletteStyleSelector_LineBrushKind(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.LineBrushKind = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind)value;
        }

        private object get_143_MicroSeriesPaletteStyleSelector_LineTintColor(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            return that.LineTintColor;
        }

        private void set_143_MicroSeriesPaletteStyleSelector_LineTintColor(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.LineTintColor = (global::System.Nullable<global::Windows.UI.Color>)value;
        }

        private object get_144_MicroSeriesPaletteStyleSelector_LineNegativeBrushCustom(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            return that.LineNegativeBrushCustom;
        }

        private void set_144_MicroSeriesPaletteStyleSelector_LineNegativeBrushCustom(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.LineNegativeBrushCustom = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_145_MicroSeriesPaletteStyleSelector_LineNegativeBrushKind(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            return that.LineNegativeBrushKind;
        }

        private void set_145_MicroSeriesPaletteStyleSelector_LineNegativeBrushKind(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.LineNegativeBrushKind = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind)value;
        }

        private object get_146_MicroSeriesPaletteStyleSelector_LineNegativeTintColor(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            return that.LineNegativeTintColor;
        }

        private void set_146_MicroSeriesPaletteStyleSelector_LineNegativeTintColor(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.LineNegativeTintColor = (global::System.Nullable<global::Windows.UI.Color>)value;
        }

        private object get_147_MicroSeriesPaletteStyleSelector_MarkerBrushCustom(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            return that.MarkerBrushCustom;
        }

        private void set_147_MicroSeriesPaletteStyleSelector_MarkerBrushCustom(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.MarkerBrushCustom = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_148_MicroSeriesPaletteStyleSelector_MarkerBrushKind(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            return that.MarkerBrushKind;
        }

        private void set_148_MicroSeriesPaletteStyleSelector_MarkerBrushKind(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.MarkerBrushKind = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind)value;
        }

        private object get_149_MicroSeriesPaletteStyleSelector_MarkerTintColor(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            return that.MarkerTintColor;
        }

        private void set_149_MicroSeriesPaletteStyleSelector_MarkerTintColor(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.MarkerTintColor = (global::System.Nullable<global::Windows.UI.Color>)value;
        }

        private object get_150_MicroSeriesPaletteStyleSelector_MarkerFirstBrushCustom(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            return that.MarkerFirstBrushCustom;
        }

        private void set_150_MicroSeriesPaletteStyleSelector_MarkerFirstBrushCustom(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.MarkerFirstBrushCustom = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_151_MicroSeriesPaletteStyleSelector_MarkerFirstBrushKind(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            return that.MarkerFirstBrushKind;
        }

        private void set_151_MicroSeriesPaletteStyleSelector_MarkerFirstBrushKind(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.MarkerFirstBrushKind = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind)value;
        }

        private object get_152_MicroSeriesPaletteStyleSelector_MarkerFirstTintColor(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            return that.MarkerFirstTintColor;
        }

        private void set_152_MicroSeriesPaletteStyleSelector_MarkerFirstTintColor(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.MarkerFirstTintColor = (global::System.Nullable<global::Windows.UI.Color>)value;
        }

        private object get_153_MicroSeriesPaletteStyleSelector_MarkerHighBrushCustom(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            return that.MarkerHighBrushCustom;
        }

        private void set_153_MicroSeriesPaletteStyleSelector_MarkerHighBrushCustom(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.MarkerHighBrushCustom = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_154_MicroSeriesPaletteStyleSelector_MarkerHighBrushKind(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            return that.MarkerHighBrushKind;
        }

        private void set_154_MicroSeriesPaletteStyleSelector_MarkerHighBrushKind(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.MarkerHighBrushKind = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind)value;
        }

        private object get_155_MicroSeriesPaletteStyleSelector_MarkerHighTintColor(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            return that.MarkerHighTintColor;
        }

        private void set_155_MicroSeriesPaletteStyleSelector_MarkerHighTintColor(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.MarkerHighTintColor = (global::System.Nullable<global::Windows.UI.Color>)value;
        }

        private object get_156_MicroSeriesPaletteStyleSelector_MarkerLastBrushCustom(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            return that.MarkerLastBrushCustom;
        }

        private void set_156_MicroSeriesPaletteStyleSelector_MarkerLastBrushCustom(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.MarkerLastBrushCustom = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_157_MicroSeriesPaletteStyleSelector_MarkerLastBrushKind(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            return that.MarkerLastBrushKind;
        }

        private void set_157_MicroSeriesPaletteStyleSelector_MarkerLastBrushKind(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.MarkerLastBrushKind = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind)value;
        }

        private object get_158_MicroSeriesPaletteStyleSelector_MarkerLastTintColor(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            return that.MarkerLastTintColor;
        }

        private void set_158_MicroSeriesPaletteStyleSelector_MarkerLastTintColor(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.MarkerLastTintColor = (global::System.Nullable<global::Windows.UI.Color>)value;
        }

        private object get_159_MicroSeriesPaletteStyleSelector_MarkerLowBrushCustom(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            return that.MarkerLowBrushCustom;
        }

        private void set_159_MicroSeriesPaletteStyleSelector_MarkerLowBrushCustom(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.MarkerLowBrushCustom = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_160_MicroSeriesPaletteStyleSelector_MarkerLowBrushKind(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            return that.MarkerLowBrushKind;
        }

        private void set_160_MicroSeriesPaletteStyleSelector_MarkerLowBrushKind(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.MarkerLowBrushKind = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind)value;
        }

        private object get_161_MicroSeriesPaletteStyleSelector_MarkerLowTintColor(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            return that.MarkerLowTintColor;
        }

        private void set_161_MicroSeriesPaletteStyleSelector_MarkerLowTintColor(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.MarkerLowTintColor = (global::System.Nullable<global::Windows.UI.Color>)value;
        }

        private object get_162_MicroSeriesPaletteStyleSelector_MarkerNegativeBrushCustom(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            return that.MarkerNegativeBrushCustom;
        }

        private void set_162_MicroSeriesPaletteStyleSelector_MarkerNegativeBrushCustom(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.MarkerNegativeBrushCustom = (global::Windows.UI.Xaml.Media.Brush)value;
        }

        private object get_163_MicroSeriesPaletteStyleSelector_MarkerNegativeBrushKind(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            return that.MarkerNegativeBrushKind;
        }

        private void set_163_MicroSeriesPaletteStyleSelector_MarkerNegativeBrushKind(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.MarkerNegativeBrushKind = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesBrushKind)value;
        }

        private object get_164_MicroSeriesPaletteStyleSelector_MarkerNegativeTintColor(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            return that.MarkerNegativeTintColor;
        }

        private void set_164_MicroSeriesPaletteStyleSelector_MarkerNegativeTintColor(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes.MicroSeriesPaletteStyleSelector)instance;
            that.MarkerNegativeTintColor = (global::System.Nullable<global::Windows.UI.Color>)value;
        }

        private object get_165_Triangle_ApexSide(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Shapes.Triangle)instance;
            return that.ApexSide;
        }

        private void set_165_Triangle_ApexSide(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Shapes.Triangle)instance;
            that.ApexSide = (global::QuaneniaSoftware.UI.Xaml.Controls.Side)value;
        }

        private object get_166_Triangle_IsClosed(object instance)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Shapes.Triangle)instance;
            return that.IsClosed;
        }

        private void set_166_Triangle_IsClosed(object instance, object value)
        {
            var that = (global::QuaneniaSoftware.UI.Xaml.Shapes.Triangle)instance;
            that.IsClosed = (bool)value;
        }

        private void VectorAdd_37_ObservableCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase>)instance;
            var newItem = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)item;
            collection.Add(newItem);
        }

        private void VectorAdd_38_Collection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase>)instance;
            var newItem = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives.MicroXYSeriesBase)item;
            collection.Add(newItem);
        }

        private void VectorAdd_47_MicroXYRangeCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange>)instance;
            var newItem = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange)item;
            collection.Add(newItem);
        }

        private void VectorAdd_48_DeferrableObservableCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange>)instance;
            var newItem = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange)item;
            collection.Add(newItem);
        }

        private void VectorAdd_49_ObservableCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange>)instance;
            var newItem = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange)item;
            collection.Add(newItem);
        }

        private void VectorAdd_50_Collection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange>)instance;
            var newItem = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange)item;
            collection.Add(newItem);
        }

        private void VectorAdd_70_ObservableCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::Windows.UI.Color>)instance;
            var newItem = (global::Windows.UI.Color)item;
            collection.Add(newItem);
        }

        private void VectorAdd_71_Collection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::Windows.UI.Color>)instance;
            var newItem = (global::Windows.UI.Color)item;
            collection.Add(newItem);
        }
    }
}

#pragma warning restore 1591
