using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	/// <summary>
	/// Serves as the base class for chart series: the items they plot and the labels shown at
	/// their data points.
	/// </summary>
	public abstract class SeriesBase : Control {

		/// <summary>
		/// Identifies the <see cref="ItemsSource"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(object), typeof(SeriesBase), new PropertyMetadata(null, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="LabelAngle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelAngleProperty = DependencyProperty.Register("LabelAngle", typeof(double), typeof(SeriesBase), new PropertyMetadata(0.0, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="LabelFormat"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelFormatProperty = DependencyProperty.Register("LabelFormat", typeof(string), typeof(SeriesBase), new PropertyMetadata(null, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="LabelFunc"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelFuncProperty = DependencyProperty.Register("LabelFunc", typeof(Func<object, object, object, object, object, string>), typeof(SeriesBase), new PropertyMetadata(null, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="LabelStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelStyleProperty = DependencyProperty.Register("LabelStyle", typeof(Style), typeof(SeriesBase), new PropertyMetadata(null, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="LabelVisibility"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelVisibilityProperty = DependencyProperty.Register("LabelVisibility", typeof(LabelVisibility), typeof(SeriesBase), new PropertyMetadata(LabelVisibility.Hidden, OnPropertyChanged));

		/// <summary>
		/// Initializes a new instance of the <see cref="SeriesBase"/> class.
		/// </summary>
		internal SeriesBase() {
			this.RegisterPropertyChangedCallback(UIElement.VisibilityProperty, (sender, property) => this.Refresh());
		}

		/// <summary>
		/// Called when a property that changes the plot has changed.
		/// </summary>
		protected static void OnPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args) {
			((SeriesBase)sender).Refresh();
		}

		/// <summary>
		/// Asks the chart that owns the series to plot again.
		/// </summary>
		public abstract void Refresh();

		/// <summary>
		/// Gets the index of the series among the series of its chart.
		/// </summary>
		public int Index { get; internal set; }

		/// <summary>
		/// Gets or sets the items the series plots.
		/// </summary>
		public object ItemsSource {
			get { return this.GetValue(ItemsSourceProperty); }
			set { this.SetValue(ItemsSourceProperty, value); }
		}

		/// <summary>
		/// Gets or sets the angle of the data point labels, in degrees.
		/// </summary>
		public double LabelAngle {
			get { return (double)this.GetValue(LabelAngleProperty); }
			set { this.SetValue(LabelAngleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the format of the data point labels, where {0} is the X value, {1} the Y value,
		/// {2} the item, {3} the plotted X value and {4} the plotted Y value. Use this OR the LabelFunc.
		/// </summary>
		public string LabelFormat {
			get { return (string)this.GetValue(LabelFormatProperty); }
			set { this.SetValue(LabelFormatProperty, value); }
		}

		/// <summary>
		/// Gets or sets the function that returns the text of a data point label from the X value, the
		/// Y value, the item, the plotted X value and the plotted Y value. Use this OR the LabelFormat.
		/// </summary>
		public Func<object, object, object, object, object, string> LabelFunc {
			get { return (Func<object, object, object, object, object, string>)this.GetValue(LabelFuncProperty); }
			set { this.SetValue(LabelFuncProperty, value); }
		}

		/// <summary>
		/// Gets or sets the style of the data point labels.
		/// </summary>
		public Style LabelStyle {
			get { return (Style)this.GetValue(LabelStyleProperty); }
			set { this.SetValue(LabelStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets when the data point labels are shown.
		/// </summary>
		public LabelVisibility LabelVisibility {
			get { return (LabelVisibility)this.GetValue(LabelVisibilityProperty); }
			set { this.SetValue(LabelVisibilityProperty, value); }
		}

		/// <summary>
		/// Gets the direction the series runs in: horizontal when its categories lie along the X axis
		/// and its values along the Y axis, vertical the other way round.
		/// </summary>
		public virtual Orientation LogicalOrientation {
			get { return Orientation.Horizontal; }
		}

		/// <summary>
		/// Gets the number of series in the chart that owns the series.
		/// </summary>
		public int SeriesCount { get; internal set; }
	}
}
