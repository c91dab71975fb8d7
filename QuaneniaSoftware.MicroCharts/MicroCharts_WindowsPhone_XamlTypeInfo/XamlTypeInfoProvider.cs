/*
 * Supplies part of a XAML type-information provider for the chart controls. It holds a list of
 * further metadata providers, built on first use and searchable by type name or by System.Type,
 * plus get and set methods that read and write control properties through plain object references.
 * A lookup walks the providers in list order and prefers a type that can be constructed over one
 * that cannot. Each accessor casts its instance argument to one control class, and each setter
 * casts the incoming value to the property's type, so callers must pass objects whose runtime
 * types already match. The accessor names carry a running number from 0 to 44, grouped by control.
 */
#pragma warning disable 436
namespace QuaneniaSoftware.MicroCharts_WindowsPhone_XamlTypeInfo {
    using System;

    internal partial class XamlTypeInfoProvider {
        /// <summary>
        /// Built on first read and cached in the backing field, so every later lookup reuses the
        /// same list and the same provider instance. Once built, the list is never empty: it holds
        /// exactly one provider, the XamlMetaDataProvider from the Shared_WindowsPhone_XamlTypeInfo
        /// namespace.
        /// </summary>
        private System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider> OtherProviders {
            get {
                // A null field is what marks the list as not built yet; the check runs on every
                // read, but while the field stays non-null the list is created only once.
                if ( (_otherProviders == null) ) {
                    this._otherProviders = new System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider>();
                    // Lookup order follows the order of the Add calls. Any provider added after
                    // this one is consulted only when the ones before it return null or a
                    // non-constructible type.
                    global::Windows.UI.Xaml.Markup.IXamlMetadataProvider p0 = new global::QuaneniaSoftware.Shared_WindowsPhone_XamlTypeInfo.XamlMetaDataProvider();
                    this._otherProviders.Add(p0);
                }
                return this._otherProviders;
            }
        }
    
        /// <summary>
        /// Asks each provider in turn for the named type. The first constructible answer wins at
        /// once. Otherwise the method returns a non-constructible match, or null when no provider
        /// knows the name. Example: if provider A returns a non-constructible type and provider B a
        /// constructible one, B's type is returned; if neither returns anything, the result is
        /// null.
        /// </summary>
        private global::Windows.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForName(string typeName) {
            global::Windows.UI.Xaml.Markup.IXamlType result = null;
            // Despite its name, this variable is overwritten by every non-constructible match, so
            // with several such matches the one from the last provider in the list is what comes
            // back.
            global::Windows.UI.Xaml.Markup.IXamlType firstNonConstructibleType = null;
            foreach (global::Windows.UI.Xaml.Markup.IXamlMetadataProvider p in OtherProviders) {
                // A null result means this provider has no type for the name, and the loop simply
                // moves on to the next provider.
                result = p.GetXamlType(typeName);
                if ( (result != null) ) {
                    // A constructible type ends the search here, so providers later in the list
                    // are never asked.
                    if (result.IsConstructible) {
                        return result;
                    }
                    else {
                        // Kept only as a fallback; a constructible match from a later provider
                        // still takes precedence over it.
                        firstNonConstructibleType = result;
                    }
                }
            }
            // Reached only when no provider gave a constructible type. With the single shared
            // provider, this is that provider's own non-constructible answer, or null.
            return firstNonConstructibleType;
        }
    
        /// <summary>
        /// Same search and the same preference rule as the name-based lookup, keyed on a
        /// System.Type instead of a string; if the preference rule changes, both methods need the
        /// same change to stay consistent.
        /// </summary>
        private global::Windows.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForType(System.Type type) {
            global::Windows.UI.Xaml.Markup.IXamlType result = null;
            global::Windows.UI.Xaml.Markup.IXamlType firstNonConstructibleType = null;
            foreach (global::Windows.UI.Xaml.Markup.IXamlMetadataProvider p in OtherProviders) {
                // Each provider is asked through the GetXamlType(Type) overload; a null answer is
                // skipped exactly as in the name search.
                result = p.GetXamlType(type);
                if ( (result != null) ) {
                    if (result.IsConstructible) {
                        return result;
                    }
                    else {
                        firstNonConstructibleType = result;
                    }
                }
            }
            // With no constructible match, this holds the last non-constructible type found, or
            // null when no provider recognised the type.
            return firstNonConstructibleType;
        }
    
        /// <summary>
        /// Box plot accessors start here. Each getter returns its property as object, so value-type
        /// properties such as bool and double come back boxed, and casting instance throws
        /// InvalidCastException if the object is not a MicroBoxPlot.
        /// </summary>
        private object get_0_MicroBoxPlot_BoxStyle(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            return that.BoxStyle;
        }
        /// <summary>
        /// Style is a reference type, so a null Value passes the cast and sets the property to
        /// null. A value of any other type throws InvalidCastException before the property is
        /// assigned.
        /// </summary>
        private void set_0_MicroBoxPlot_BoxStyle(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            that.BoxStyle = (global::Windows.UI.Xaml.Style)Value;
        }
        private object get_1_MicroBoxPlot_MeanStyle(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            return that.MeanStyle;
        }
        private void set_1_MicroBoxPlot_MeanStyle(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            that.MeanStyle = (global::Windows.UI.Xaml.Style)Value;
        }
        private object get_2_MicroBoxPlot_MedianStyle(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            return that.MedianStyle;
        }
        private void set_2_MicroBoxPlot_MedianStyle(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            that.MedianStyle = (global::Windows.UI.Xaml.Style)Value;
        }
        private object get_3_MicroBoxPlot_OutlierStyle(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            return that.OutlierStyle;
        }
        private void set_3_MicroBoxPlot_OutlierStyle(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            that.OutlierStyle = (global::Windows.UI.Xaml.Style)Value;
        }
        private object get_4_MicroBoxPlot_WhiskerStyle(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            return that.WhiskerStyle;
        }
        private void set_4_MicroBoxPlot_WhiskerStyle(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            that.WhiskerStyle = (global::Windows.UI.Xaml.Style)Value;
        }
        /// <summary>
        /// AreOutliersVisible, IsMeanVisible and IsMedianVisible are separate bool flags, each read
        /// and written on its own.
        /// </summary>
        private object get_5_MicroBoxPlot_AreOutliersVisible(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            return that.AreOutliersVisible;
        }
        private void set_5_MicroBoxPlot_AreOutliersVisible(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            // Unboxing needs an actual boxed bool. A null Value throws NullReferenceException, and
            // a boxed string such as "True" throws InvalidCastException, so any text conversion
            // has to happen before this setter is called.
            that.AreOutliersVisible = (bool)Value;
        }
        private object get_6_MicroBoxPlot_IqrMultiplier(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            return that.IqrMultiplier;
        }
        private void set_6_MicroBoxPlot_IqrMultiplier(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            // Unboxing to double accepts only a boxed double. A boxed 1.5 sets 1.5, but a boxed
            // int 2 throws InvalidCastException instead of becoming 2.0.
            that.IqrMultiplier = (double)Value;
        }
        private object get_7_MicroBoxPlot_IsMeanVisible(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            return that.IsMeanVisible;
        }
        private void set_7_MicroBoxPlot_IsMeanVisible(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            that.IsMeanVisible = (bool)Value;
        }
        private object get_8_MicroBoxPlot_IsMedianVisible(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            return that.IsMedianVisible;
        }
        private void set_8_MicroBoxPlot_IsMedianVisible(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            that.IsMedianVisible = (bool)Value;
        }
        private object get_9_MicroBoxPlot_LegendStringFormat(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            return that.LegendStringFormat;
        }
        private void set_9_MicroBoxPlot_LegendStringFormat(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            // The string cast accepts null, so LegendStringFormat can be cleared through this
            // setter.
            that.LegendStringFormat = (string)Value;
        }
        private object get_10_MicroBoxPlot_Maximum(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            return that.Maximum;
        }
        /// <summary>
        /// Maximum and Minimum are written by two independent setters; nothing in these accessors
        /// checks that Minimum stays below Maximum, so the order of the two calls has no effect
        /// here.
        /// </summary>
        private void set_10_MicroBoxPlot_Maximum(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            that.Maximum = (double)Value;
        }
        private object get_11_MicroBoxPlot_Minimum(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            return that.Minimum;
        }
        private void set_11_MicroBoxPlot_Minimum(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            that.Minimum = (double)Value;
        }
        private object get_12_MicroBoxPlot_Orientation(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            return that.Orientation;
        }
        private void set_12_MicroBoxPlot_Orientation(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            // Orientation is an enum, which is a value type, so a null Value cannot be unboxed and
            // throws.
            that.Orientation = (global::Windows.UI.Xaml.Controls.Orientation)Value;
        }
        private object get_13_MicroBoxPlot_Values(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            return that.Values;
        }
        /// <summary>
        /// There is no cast here: Values accepts an object, so whatever object the caller passes is
        /// assigned unchanged, null included.
        /// </summary>
        private void set_13_MicroBoxPlot_Values(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            that.Values = Value;
        }
        private object get_14_MicroBoxPlot_WhiskerAscent(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            return that.WhiskerAscent;
        }
        private void set_14_MicroBoxPlot_WhiskerAscent(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBoxPlot)instance);
            // WhiskerAscent takes the chart library's own Unit type. The cast needs an object of
            // that exact type, so a plain number such as a boxed double throws
            // InvalidCastException.
            that.WhiskerAscent = (global::QuaneniaSoftware.UI.Xaml.Unit)Value;
        }
        /// <summary>
        /// Bullet graph accessors start here. The casting rules are the same as for the box plot,
        /// with the instance now cast to MicroBulletGraph.
        /// </summary>
        private object get_15_MicroBulletGraph_ComparativeMeasureAscent(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            return that.ComparativeMeasureAscent;
        }
        private void set_15_MicroBulletGraph_ComparativeMeasureAscent(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            // The two ascent values and the extent all share the Unit type, so each has the same
            // exact-type requirement on Value.
            that.ComparativeMeasureAscent = (global::QuaneniaSoftware.UI.Xaml.Unit)Value;
        }
        private object get_16_MicroBulletGraph_ComparativeMeasureBrush(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            return that.ComparativeMeasureBrush;
        }
        private void set_16_MicroBulletGraph_ComparativeMeasureBrush(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            // Brush is a reference type, so null clears the brush, the same as for the
            // comparative, featured and projected brushes.
            that.ComparativeMeasureBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_17_MicroBulletGraph_ComparativeMeasureExtent(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            return that.ComparativeMeasureExtent;
        }
        private void set_17_MicroBulletGraph_ComparativeMeasureExtent(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            that.ComparativeMeasureExtent = (global::QuaneniaSoftware.UI.Xaml.Unit)Value;
        }
        /// <summary>
        /// The comparative, featured and projected measures are plain doubles, each stored
        /// independently of the others and of Minimum and Maximum.
        /// </summary>
        private object get_18_MicroBulletGraph_ComparativeMeasureValue(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            return that.ComparativeMeasureValue;
        }
        private void set_18_MicroBulletGraph_ComparativeMeasureValue(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            that.ComparativeMeasureValue = (double)Value;
        }
        private object get_19_MicroBulletGraph_FeaturedMeasureAscent(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            return that.FeaturedMeasureAscent;
        }
        private void set_19_MicroBulletGraph_FeaturedMeasureAscent(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            that.FeaturedMeasureAscent = (global::QuaneniaSoftware.UI.Xaml.Unit)Value;
        }
        private object get_20_MicroBulletGraph_FeaturedMeasureBrush(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            return that.FeaturedMeasureBrush;
        }
        private void set_20_MicroBulletGraph_FeaturedMeasureBrush(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            that.FeaturedMeasureBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_21_MicroBulletGraph_FeaturedMeasureValue(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            return that.FeaturedMeasureValue;
        }
        private void set_21_MicroBulletGraph_FeaturedMeasureValue(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            that.FeaturedMeasureValue = (double)Value;
        }
        private object get_22_MicroBulletGraph_LegendStringFormat(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            return that.LegendStringFormat;
        }
        private void set_22_MicroBulletGraph_LegendStringFormat(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            that.LegendStringFormat = (string)Value;
        }
        private object get_23_MicroBulletGraph_Maximum(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            return that.Maximum;
        }
        private void set_23_MicroBulletGraph_Maximum(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            that.Maximum = (double)Value;
        }
        private object get_24_MicroBulletGraph_Minimum(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            return that.Minimum;
        }
        private void set_24_MicroBulletGraph_Minimum(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            that.Minimum = (double)Value;
        }
        private object get_25_MicroBulletGraph_Orientation(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            return that.Orientation;
        }
        private void set_25_MicroBulletGraph_Orientation(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            that.Orientation = (global::Windows.UI.Xaml.Controls.Orientation)Value;
        }
        private object get_26_MicroBulletGraph_ProjectedMeasureBrush(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            return that.ProjectedMeasureBrush;
        }
        private void set_26_MicroBulletGraph_ProjectedMeasureBrush(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            that.ProjectedMeasureBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_27_MicroBulletGraph_ProjectedMeasureValue(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            return that.ProjectedMeasureValue;
        }
        private void set_27_MicroBulletGraph_ProjectedMeasureValue(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            that.ProjectedMeasureValue = (double)Value;
        }
        /// <summary>
        /// Only a getter is defined for QualitativeRanges, so this path can read the property but
        /// has no way to assign a new collection to it.
        /// </summary>
        private object get_28_MicroBulletGraph_QualitativeRanges(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            return that.QualitativeRanges;
        }
        /// <summary>
        /// MicroQualitativeRange offers a read-only Chart through these accessors and a writable
        /// double Value; the instance must be a MicroQualitativeRange, not the bullet graph.
        /// </summary>
        private object get_29_MicroQualitativeRange_Chart(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange)instance);
            return that.Chart;
        }
        private object get_30_MicroQualitativeRange_Value(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange)instance);
            return that.Value;
        }
        /// <summary>
        /// The exact-double unboxing rule applies here as well, so Value must be a boxed double.
        /// </summary>
        private void set_30_MicroQualitativeRange_Value(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroQualitativeRange)instance);
            that.Value = (double)Value;
        }
        private object get_31_MicroBulletGraph_ThemeBaseColor(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            return that.ThemeBaseColor;
        }
        /// <summary>
        /// Windows.UI.Color is a struct, so Value must be a boxed Color, and null throws on
        /// unboxing.
        /// </summary>
        private void set_31_MicroBulletGraph_ThemeBaseColor(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroBulletGraph)instance);
            that.ThemeBaseColor = (global::Windows.UI.Color)Value;
        }
        /// <summary>
        /// Candlestick accessors start here. LossStyle and GainStyle take Style objects, while the
        /// open, high, low and close values are separate doubles set one at a time, with no check
        /// in these setters that, for example, HighValue is at least LowValue.
        /// </summary>
        private object get_32_MicroCandlestickChart_LossStyle(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart)instance);
            return that.LossStyle;
        }
        private void set_32_MicroCandlestickChart_LossStyle(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart)instance);
            that.LossStyle = (global::Windows.UI.Xaml.Style)Value;
        }
        private object get_33_MicroCandlestickChart_CloseValue(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart)instance);
            return that.CloseValue;
        }
        private void set_33_MicroCandlestickChart_CloseValue(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart)instance);
            that.CloseValue = (double)Value;
        }
        private object get_34_MicroCandlestickChart_GainStyle(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart)instance);
            return that.GainStyle;
        }
        private void set_34_MicroCandlestickChart_GainStyle(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart)instance);
            that.GainStyle = (global::Windows.UI.Xaml.Style)Value;
        }
        private object get_35_MicroCandlestickChart_HighValue(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart)instance);
            return that.HighValue;
        }
        private void set_35_MicroCandlestickChart_HighValue(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart)instance);
            that.HighValue = (double)Value;
        }
        private object get_36_MicroCandlestickChart_LegendStringFormat(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart)instance);
            return that.LegendStringFormat;
        }
        private void set_36_MicroCandlestickChart_LegendStringFormat(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart)instance);
            that.LegendStringFormat = (string)Value;
        }
        /// <summary>
        /// As with the other charts, Maximum and Minimum are independent double setters, and their
        /// order of assignment is not enforced here.
        /// </summary>
        private object get_37_MicroCandlestickChart_Maximum(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart)instance);
            return that.Maximum;
        }
        private void set_37_MicroCandlestickChart_Maximum(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart)instance);
            that.Maximum = (double)Value;
        }
        private object get_38_MicroCandlestickChart_LowValue(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart)instance);
            return that.LowValue;
        }
        private void set_38_MicroCandlestickChart_LowValue(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart)instance);
            that.LowValue = (double)Value;
        }
        private object get_39_MicroCandlestickChart_Minimum(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart)instance);
            return that.Minimum;
        }
        private void set_39_MicroCandlestickChart_Minimum(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart)instance);
            that.Minimum = (double)Value;
        }
        private object get_40_MicroCandlestickChart_Orientation(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart)instance);
            return that.Orientation;
        }
        private void set_40_MicroCandlestickChart_Orientation(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart)instance);
            that.Orientation = (global::Windows.UI.Xaml.Controls.Orientation)Value;
        }
        private object get_41_MicroCandlestickChart_OpenValue(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart)instance);
            return that.OpenValue;
        }
        private void set_41_MicroCandlestickChart_OpenValue(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroCandlestickChart)instance);
            that.OpenValue = (double)Value;
        }
        /// <summary>
        /// MicroChartMarker exposes a single ShapeKind value through these accessors. It is an enum
        /// of the library's MicroChartMarkerShapeKind type, so null cannot be unboxed.
        /// </summary>
        private object get_42_MicroChartMarker_ShapeKind(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarker)instance);
            return that.ShapeKind;
        }
        private void set_42_MicroChartMarker_ShapeKind(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarker)instance);
            that.ShapeKind = (global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroChartMarkerShapeKind)Value;
        }
        /// <summary>
        /// Heat map presenter accessors start here, cast to MicroHeatMapPresenter. MarkerStyle
        /// follows the same null-allowed Style rule as the chart styles above.
        /// </summary>
        private object get_43_MicroHeatMapPresenter_MarkerStyle(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter)instance);
            return that.MarkerStyle;
        }
        private void set_43_MicroHeatMapPresenter_MarkerStyle(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter)instance);
            that.MarkerStyle = (global::Windows.UI.Xaml.Style)Value;
        }
        private object get_44_MicroHeatMapPresenter_ColorMaximum(object instance) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter)instance);
            return that.ColorMaximum;
        }
        /// <summary>
        /// ColorMaximum is the last accessor, numbered 44, and requires a boxed double just like
        /// the other numeric setters.
        /// </summary>
        private void set_44_MicroHeatMapPresenter_ColorMaximum(object instance, object Value) {
            var that = ((global::QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroHeatMapPresenter)instance);
            that.ColorMaximum = (double)Value;
        }
    }
}
