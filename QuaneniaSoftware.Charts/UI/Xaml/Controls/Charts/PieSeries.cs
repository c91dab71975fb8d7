using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {
	/// <summary>
	/// Represents a pie chart series.
	/// </summary>
	public class PieSeries : Control {
		/// <summary>
		/// Shared by every PieSeries as the default value of SliceStyleSelectorProperty, so all
		/// series that never set a selector use this one instance and the same default palette.
		/// </summary>
		private static IPieSliceStyleSelector DefaultStyleSelector = new Palettes.PieSlicePaletteStyleSelector() { Palette = new Palettes.Palette(Palettes.PaletteKind.Default) };

		#region Events

		/// <summary>
		/// Return data for the series.
		/// </summary>
		public event EventHandler Refresh;

		/// <summary>
		/// Runs when a property is set that should cause a refresh.
		/// </summary>
        private static void OnPropertyChangedThatNeedsRefresh(DependencyObject sender, DependencyPropertyChangedEventArgs args) {
			// The callback is registered only on PieSeries properties, so the sender is always a
			// PieSeries and the cast holds.
			PieSeries series = (PieSeries)sender;
			// This only raises Refresh; the series does not rebuild itself, and the chart that
			// handles the event must pull the data again.
			series.FireRefresh();
		}

		#endregion

		#region Dependency Properties

		/// <summary>
		/// Identifies the <see cref="AreChildLabelsVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AreChildLabelsVisibleProperty = DependencyProperty.Register("AreChildLabelsVisible", typeof(bool), typeof(PieSeries), new PropertyMetadata(false, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="AreChildrenVisibleInLegend"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AreChildrenVisibleInLegendProperty = DependencyProperty.Register("AreChildrenVisibleInLegend", typeof(bool), typeof(PieSeries), new PropertyMetadata(false, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="AreLabelsVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AreLabelsVisibleProperty = DependencyProperty.Register("AreLabelsVisible", typeof(bool), typeof(PieSeries), new PropertyMetadata(false, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="ChildLabelBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ChildLabelBrushProperty = DependencyProperty.Register("ChildLabelBrush", typeof(Brush), typeof(PieSeries), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="ChildLabelPosition"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ChildLabelPositionProperty = DependencyProperty.Register("ChildLabelPosition", typeof(PieSliceLabelPosition), typeof(PieSeries), new PropertyMetadata(PieSliceLabelPosition.Inside, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="ChildLabelStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ChildLabelStyleProperty = DependencyProperty.Register("ChildLabelStyle", typeof(Style), typeof(PieSeries), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="ChildrenLength"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ChildrenLengthProperty = DependencyProperty.Register("ChildrenLength", typeof(double), typeof(PieSeries), new PropertyMetadata(1.0, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="ChildrenPosition"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ChildrenPositionProperty = DependencyProperty.Register("ChildrenPosition", typeof(PieSeriesChildPosition), typeof(PieSeries), new PropertyMetadata(PieSeriesChildPosition.Outside, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="ChildSliceLabelFormat"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ChildSliceLabelFormatProperty = DependencyProperty.Register("ChildSliceLabelFormat", typeof(string), typeof(PieSeries), new PropertyMetadata(null, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="ChildSliceLabelFunc"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ChildSliceLabelFuncProperty = DependencyProperty.Register("ChildSliceLabelFunc", typeof(Func<double, object, string, string>), typeof(PieSeries), new PropertyMetadata(null, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="ChildSliceTitlePath"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ChildSliceTitlePathProperty = DependencyProperty.Register("ChildSliceTitlePath", typeof(string), typeof(PieSeries), new PropertyMetadata(null, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="ChildSliceValuePath"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ChildSliceValuePathProperty = DependencyProperty.Register("ChildSliceValuePath", typeof(string), typeof(PieSeries), new PropertyMetadata(null, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="ChildrenPath"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ChildrenPathProperty = DependencyProperty.Register("ChildrenPath", typeof(string), typeof(PieSeries), new PropertyMetadata(null, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="IsOtherThresholdPercent"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsOtherThresholdPercentProperty = DependencyProperty.Register("IsOtherThresholdPercent", typeof(bool), typeof(PieSeries), new PropertyMetadata(true, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="IsVisibleInLegend"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsVisibleInLegendProperty = DependencyProperty.Register("IsVisibleInLegend", typeof(bool), typeof(PieSeries), new PropertyMetadata(true, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="ItemsSource"/> dependency property.
		/// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(PieSeries), new PropertyMetadata(null, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="LabelBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelBrushProperty = DependencyProperty.Register("LabelBrush", typeof(Brush), typeof(PieSeries), new PropertyMetadata(null, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="LabelInsideFitMode"/> dependency property.
		/// </summary>
        public static readonly DependencyProperty LabelInsideFitModeProperty = DependencyProperty.Register("LabelInsideFitMode", typeof(PieSliceLabelInsideFitMode), typeof(PieSeries), new PropertyMetadata(PieSliceLabelInsideFitMode.Hide, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="LabelPosition"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelPositionProperty = DependencyProperty.Register("LabelPosition", typeof(PieSliceLabelPosition), typeof(PieSeries), new PropertyMetadata(PieSliceLabelPosition.Inside, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="LabelStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelStyleProperty = DependencyProperty.Register("LabelStyle", typeof(Style), typeof(PieSeries), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="Length"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LengthProperty = DependencyProperty.Register("Length", typeof(double), typeof(PieSeries), new PropertyMetadata(1.0, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="OtherThreshold"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty OtherThresholdProperty = DependencyProperty.Register("OtherThreshold", typeof(double), typeof(PieSeries), new PropertyMetadata(0.0, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="SliceLabelFormat"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SliceLabelFormatProperty = DependencyProperty.Register("SliceLabelFormat", typeof(string), typeof(PieSeries), new PropertyMetadata(null, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="SliceLabelFunc"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SliceLabelFuncProperty = DependencyProperty.Register("SliceLabelFunc", typeof(Func<double, object, string, string>), typeof(PieSeries), new PropertyMetadata(null, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="SliceStyleSelector"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SliceStyleSelectorProperty = DependencyProperty.Register("SliceStyleSelector", typeof(IPieSliceStyleSelector), typeof(PieSeries), new PropertyMetadata(DefaultStyleSelector, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="SliceTitlePath"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SliceTitlePathProperty = DependencyProperty.Register("SliceTitlePath", typeof(string), typeof(PieSeries), new PropertyMetadata(null, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="SliceValuePath"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SliceValuePathProperty = DependencyProperty.Register("SliceValuePath", typeof(string), typeof(PieSeries), new PropertyMetadata(null, OnPropertyChangedThatNeedsRefresh));

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets whether labels associated with child pie slices are shown.
		/// </summary>
		public bool AreChildLabelsVisible {
            // Changing this raises Refresh through the property callback, so a listener rebuilds
            // the slices.
            get { return (bool)GetValue(AreChildLabelsVisibleProperty); }
            set { SetValue(AreChildLabelsVisibleProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether child pie slices will be shown in the legend along with their parent.
		/// </summary>
		public bool AreChildrenVisibleInLegend {
            // Defaults to false, so only parent slices appear in the legend unless this is set.
            get { return (bool)GetValue(AreChildrenVisibleInLegendProperty); }
            set { SetValue(AreChildrenVisibleInLegendProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether slice labels are shown.
		/// </summary>
		public bool AreLabelsVisible {
            // Defaults to false, so labels stay hidden until this is set.
            get { return (bool)GetValue(AreLabelsVisibleProperty); }
            set { SetValue(AreLabelsVisibleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="Brush"/> used to render the text of the child labels.
		/// </summary>
		public Brush ChildLabelBrush {
            // No change callback is registered for ChildLabelBrushProperty, so setting this raises
            // no Refresh, unlike LabelBrush.
            get { return (Brush)GetValue(ChildLabelBrushProperty); }
            set { SetValue(ChildLabelBrushProperty, value); }
		}

		/// <summary>
		/// Gets or sets where the labels for child pie slices are positioned.
		/// </summary>
		public PieSliceLabelPosition ChildLabelPosition {
            // Defaults to Inside, the same default as LabelPosition.
            get { return (PieSliceLabelPosition)GetValue(ChildLabelPositionProperty); }
            set { SetValue(ChildLabelPositionProperty, value); }
		}

		/// <summary>
		/// Gets or sets the style for child labels.
		/// </summary>
		public Style ChildLabelStyle {
            // No change callback is registered for ChildLabelStyleProperty, so setting this raises
            // no Refresh.
            get { return (Style)GetValue(ChildLabelStyleProperty); }
            set { SetValue(ChildLabelStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="string"/> specified to format the label of a child pie slice.
		/// Format using "{0}" for the value. Use this OR the ChildSliceLabelFunc, but not both.
		/// </summary>
		public string ChildSliceLabelFormat {
            // Raises Refresh when changed; this property does not check whether
            // ChildSliceLabelFunc is set as well.
            get { return (string)GetValue(ChildSliceLabelFormatProperty); }
            set { SetValue(ChildSliceLabelFormatProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="Func&lt;double, TItem, object, string&gt;"/> specified to
		/// return the label of a child pie slice. Use this OR the ChildSliceLabelFormat, but not both.
        /// double is the percent value, object is the value, string is the title.
		/// </summary>
		public Func<double, object, string, string> ChildSliceLabelFunc {
            // Arguments are the percent, the value and the title, in that order.
            get { return (Func<double, object, string, string>)GetValue(ChildSliceLabelFuncProperty); }
            set { SetValue(ChildSliceLabelFuncProperty, value); }
		}

		/// <summary>
		/// Gets or sets path for the title for child slices.
		/// </summary>
		public string ChildSliceTitlePath {
            // Path into each child item; a change raises Refresh.
            get { return (string)GetValue(ChildSliceTitlePathProperty); }
            set { SetValue(ChildSliceTitlePathProperty, value); }
		}

		/// <summary>
		/// Gets or sets the path to the value of a child slice.
		/// </summary>
		public string ChildSliceValuePath {
            // Path into each child item for the value that sizes its slice.
            get { return (string)GetValue(ChildSliceValuePathProperty); }
            set { SetValue(ChildSliceValuePathProperty, value); }
		}

		/// <summary>
		/// Gets or sets the length of child slices.
		/// </summary>
        public double ChildrenLength {
            // Defaults to 1.0.
            get { return (double)GetValue(ChildrenLengthProperty); }
            set { SetValue(ChildrenLengthProperty, value); }
		}

        /// <summary>
        /// Gets or sets the path to the collection of child slices.
        /// </summary>
        public string ChildrenPath {
            // Path from a top-level item to its child collection; a change raises Refresh.
            get { return (string)GetValue(ChildrenPathProperty); }
            set { SetValue(ChildrenPathProperty, value); }
        }

		/// <summary>
		/// Gets or sets the position of child slices.
		/// </summary>
		public PieSeriesChildPosition ChildrenPosition {
            // Defaults to Outside.
            get { return (PieSeriesChildPosition)GetValue(ChildrenPositionProperty); }
            set { SetValue(ChildrenPositionProperty, value); }
		}

		/// <summary>
		/// Raises the <see cref="Refresh"/> event.
		/// </summary>
		[SuppressMessage("Microsoft.Design","CA1030:UseEventsWhereAppropriate")]
		protected void FireRefresh() {
            // Null when no handler is attached, so the check keeps Refresh from being invoked on
            // no handlers.
            if (Refresh != null){
				// The sender is this series and the arguments are always EventArgs.Empty; handlers
				// read the current property values themselves.
				Refresh(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets or sets the threshold percent to use to.
		/// </summary>
		public bool IsOtherThresholdPercent {
            // Defaults to true; it sets how OtherThreshold is read, as a percent when true.
            get { return (bool)GetValue(IsOtherThresholdPercentProperty); }
            set { SetValue(IsOtherThresholdPercentProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the series is visible in the legend.
		/// </summary>
		public bool IsVisibleInLegend {
            // Defaults to true, unlike the child legend flag.
            get { return (bool)GetValue(IsVisibleInLegendProperty); }
            set { SetValue(IsVisibleInLegendProperty, value); }
		}

		/// <summary>
		/// Gets or sets the data source for slices in the series.
		/// </summary>
        public IEnumerable ItemsSource {
            // Any IEnumerable is accepted; replacing it raises Refresh, but changes to items
            // inside the same collection raise nothing here.
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

		/// <summary>
		/// Gets or sets the Brush used to render the text of the labels.
		/// </summary>
		public Brush LabelBrush {
            // Unlike ChildLabelBrush, a change to this brush raises Refresh.
            get { return (Brush)GetValue(LabelBrushProperty); }
            set { SetValue(LabelBrushProperty, value); }
		}

		/// <summary>
		/// Gets or sets where to fit a label INSIDE a slice is it's too big.
		/// </summary>
		public PieSliceLabelInsideFitMode LabelInsideFitMode {
            // Defaults to Hide.
            get { return (PieSliceLabelInsideFitMode)GetValue(LabelInsideFitModeProperty); }
            set { SetValue(LabelInsideFitModeProperty, value); }
		}

		/// <summary>
		/// Gets or sets where the slice labels are positioned.
		/// </summary>
		public PieSliceLabelPosition LabelPosition {
            // Defaults to Inside.
            get { return (PieSliceLabelPosition)GetValue(LabelPositionProperty); }
            set { SetValue(LabelPositionProperty, value); }
		}

		/// <summary>
		/// Gets or sets the style for labels.
		/// </summary>
		public Style LabelStyle {
            // No change callback is registered for LabelStyleProperty, so setting this raises no
            // Refresh.
            get { return (Style)GetValue(LabelStyleProperty); }
            set { SetValue(LabelStyleProperty, value); }
		}

        /// <summary>
        /// Gets or sets the length of the slices.
        /// </summary>
        public double Length {
            // Defaults to 1.0, the same default as ChildrenLength.
            get { return (double)GetValue(LengthProperty); }
            set { SetValue(LengthProperty, value); }
        }

		/// <summary>
		/// Gets or sets the threshold ratio slices to group into an "other" category.
		/// </summary>
		public double OtherThreshold {
            // Defaults to 0.0; with IsOtherThresholdPercent true it is read as a percent.
            get { return (double)GetValue(OtherThresholdProperty); }
            set { SetValue(OtherThresholdProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="string"/> specified to format the label of a pie slice.
        /// Format using "{0}" for the value. Use this OR the SliceLabelFunc, but not both.
		/// </summary>
		public string SliceLabelFormat {
            // Raises Refresh when changed; this property does not check whether SliceLabelFunc is
            // set as well.
            get { return (string)GetValue(SliceLabelFormatProperty); }
            set { SetValue(SliceLabelFormatProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="Func&lt;double, TItem, object, string&gt;"/> specified to
		/// return the label of a pie slice. Use this OR the SliceLabelFormat, but not both.
        /// double is the percent value, object is the value, string is the title.
		/// </summary>
		public Func<double, object, string, string> SliceLabelFunc {
            // Arguments are the percent, the value and the title, in that order.
            get { return (Func<double, object, string, string>)GetValue(SliceLabelFuncProperty); }
            set { SetValue(SliceLabelFuncProperty, value); }
		}

		/// <summary>
		/// Gets or sets the style selector for the slices in the PieSeries.
		/// </summary>
		public IPieSliceStyleSelector SliceStyleSelector {
            // Defaults to the shared palette selector; setting null replaces it and raises
            // Refresh.
            get { return (IPieSliceStyleSelector)GetValue(SliceStyleSelectorProperty); }
            set { SetValue(SliceStyleSelectorProperty, value); }
		}

		/// <summary>
		/// Gets or sets path for the title for slices.
		/// </summary>
		public string SliceTitlePath {
            // Path into each top-level item for its title.
            get { return (string)GetValue(SliceTitlePathProperty); }
            set { SetValue(SliceTitlePathProperty, value); }
		}

		/// <summary>
		/// Gets or sets the path to the slice value.
		/// </summary>
		public string SliceValuePath {
            // Path into each top-level item for the value that sizes its slice.
            get { return (string)GetValue(SliceValuePathProperty); }
            set { SetValue(SliceValuePathProperty, value); }
		}

		#endregion
	}

	/// <summary>
	/// Selects the pie slice styles.
	/// </summary>
	public class PieSliceStyleSelector : IPieSliceStyleSelector {
		/// <summary>
		/// When implemented in a derived class, returns a Style that will be applied to the child pie slice.
		/// </summary>
        /// <param name="pieSliceIndex">The index of the pie slices.</param>
        /// <param name="pieSliceCount">The count of slices in the pie.</param>
		/// <param name="parentFill">The parent pie slice fill.</param>
		/// <param name="defaultStyle">The default style for the target.</param>
		/// <returns>
		/// Returns a <see cref="Style"/> or null.
		/// </returns>
        public virtual Style SelectChildPieSliceStyle(int pieSliceIndex, int pieSliceCount, Color parentFill, Style defaultStyle) {
			// The base class passes the default style through unchanged; derived classes override
			// this to pick a child style.
			return defaultStyle;
		}

		/// <summary>
		/// When implemented in a derived class, returns a Style that will be applied to the pie slice.
		/// </summary>
        /// <param name="pieSliceIndex">The index of the pie slices.</param>
        /// <param name="pieSliceCount">The count of slices in the pie.</param>
        /// <param name="defaultStyle">The default style for the target.</param>
		/// <returns>
		/// Returns a <see cref="Style"/> or null.
		/// </returns>
        public virtual Style SelectPieSliceStyle(int pieSliceIndex, int pieSliceCount, Style defaultStyle) {
			// The base class passes the default style through unchanged; derived classes override
			// this to pick a slice style.
			return defaultStyle;
		}
	}
}
