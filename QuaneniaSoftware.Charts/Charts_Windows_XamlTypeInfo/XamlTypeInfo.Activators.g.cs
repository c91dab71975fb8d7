namespace QuaneniaSoftware.Charts_Windows_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private object Activate_94_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<global::Windows.UI.Color>();
        }
        private object Activate_95_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::Windows.UI.Color>();
        }
        private void VectorAdd_21_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries> collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries>)instance;
            global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries i = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)item;
            collection.Add(i);
        }
        private void VectorAdd_22_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries> collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries>)instance;
            global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries i = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSeries)item;
            collection.Add(i);
        }
        private void VectorAdd_39_IList(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<object> collection = (global::System.Collections.Generic.ICollection<object>)instance;
            object i = (object)item;
            collection.Add(i);
        }
        private void VectorAdd_47_XYRangeCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange> collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange>)instance;
            global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange i = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange)item;
            collection.Add(i);
        }
        private void VectorAdd_48_DeferrableObservableItemCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange> collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange>)instance;
            global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange i = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange)item;
            collection.Add(i);
        }
        private void VectorAdd_49_DeferrableObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange> collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange>)instance;
            global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange i = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange)item;
            collection.Add(i);
        }
        private void VectorAdd_50_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange> collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange>)instance;
            global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange i = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange)item;
            collection.Add(i);
        }
        private void VectorAdd_51_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange> collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange>)instance;
            global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange i = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.XYRange)item;
            collection.Add(i);
        }
        private void VectorAdd_55_XYSeriesCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase> collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase>)instance;
            global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase i = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)item;
            collection.Add(i);
        }
        private void VectorAdd_56_DeferrableObservableItemCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase> collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase>)instance;
            global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase i = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)item;
            collection.Add(i);
        }
        private void VectorAdd_57_DeferrableObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase> collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase>)instance;
            global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase i = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)item;
            collection.Add(i);
        }
        private void VectorAdd_58_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase> collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase>)instance;
            global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase i = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)item;
            collection.Add(i);
        }
        private void VectorAdd_59_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase> collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase>)instance;
            global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase i = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYSeriesBase)item;
            collection.Add(i);
        }
        private void VectorAdd_68_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey> collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey>)instance;
            global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey i = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey)item;
            collection.Add(i);
        }
        private void VectorAdd_69_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey> collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey>)instance;
            global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey i = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey)item;
            collection.Add(i);
        }
        private void VectorAdd_72_XYAxisCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase> collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase>)instance;
            global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase i = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)item;
            collection.Add(i);
        }
        private void VectorAdd_73_DeferrableObservableItemCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase> collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase>)instance;
            global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase i = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)item;
            collection.Add(i);
        }
        private void VectorAdd_74_DeferrableObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase> collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase>)instance;
            global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase i = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)item;
            collection.Add(i);
        }
        private void VectorAdd_75_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase> collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase>)instance;
            global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase i = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)item;
            collection.Add(i);
        }
        private void VectorAdd_76_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase> collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase>)instance;
            global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase i = (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.XYAxisBase)item;
            collection.Add(i);
        }
        private void VectorAdd_94_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Windows.UI.Color> collection = (global::System.Collections.Generic.ICollection<global::Windows.UI.Color>)instance;
            global::Windows.UI.Color i = (global::Windows.UI.Color)item;
            collection.Add(i);
        }
        private void VectorAdd_95_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Windows.UI.Color> collection = (global::System.Collections.Generic.ICollection<global::Windows.UI.Color>)instance;
            global::Windows.UI.Color i = (global::Windows.UI.Color)item;
            collection.Add(i);
        }
    }
}
