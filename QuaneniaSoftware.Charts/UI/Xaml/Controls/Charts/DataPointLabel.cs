using QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;
using QuaneniaSoftware.UI.Xaml.Extensions;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	/// <summary>
	/// Represents the label of a data point, placed on the labeler's canvas near its point.
	/// </summary>
	public class DataPointLabel : Control {

		/// <summary>
		/// Identifies the <see cref="DesiredPosition"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DesiredPositionProperty = DependencyProperty.Register("DesiredPosition", typeof(Point), typeof(DataPointLabel), new PropertyMetadata(default(Point)));

		/// <summary>
		/// Identifies the <see cref="SeriesDefaultBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SeriesDefaultBrushProperty = DependencyProperty.Register("SeriesDefaultBrush", typeof(Brush), typeof(DataPointLabel), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="Text"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(DataPointLabel), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="WasMouseInsideBounds"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty WasMouseInsideBoundsProperty = DependencyProperty.Register("WasMouseInsideBounds", typeof(bool), typeof(DataPointLabel), new PropertyMetadata(false));

		/// <summary>
		/// What the label shows and where its point is.
		/// </summary>
		internal LabelInfo labelInfo;

		/// <summary>
		/// Initializes a new instance of the <see cref="DataPointLabel"/> class.
		/// </summary>
		public DataPointLabel() {
			this.DefaultStyleKey = typeof(DataPointLabel);
		}

		/// <summary>
		/// Gets the bounds of the label on its canvas as last worked out by <see cref="RefreshCachedBounds"/>.
		/// </summary>
		internal Rect CachedBounds { get; private set; }

		/// <summary>
		/// Works out the bounds of the label on its canvas, rotation included.
		/// </summary>
		internal void RefreshCachedBounds() {
			var size = this.GetMeasuredSize();
			var bounds = new Rect(0, 0, size.Width, size.Height);
			if (this.RenderTransform != null)
				bounds = this.RenderTransform.TransformBounds(bounds);

			var left = Canvas.GetLeft(this);
			var top = Canvas.GetTop(this);
			this.CachedBounds = new Rect(left + bounds.X, top + bounds.Y, bounds.Width, bounds.Height);
		}

		/// <summary>
		/// Gets or sets the position the label's positioner chose, before rounding to whole pixels.
		/// </summary>
		public Point DesiredPosition {
			get { return (Point)this.GetValue(DesiredPositionProperty); }
			set { this.SetValue(DesiredPositionProperty, value); }
		}

		/// <summary>
		/// Gets or sets the brush of the label's series, which the template can use.
		/// </summary>
		public Brush SeriesDefaultBrush {
			get { return (Brush)this.GetValue(SeriesDefaultBrushProperty); }
			set { this.SetValue(SeriesDefaultBrushProperty, value); }
		}

		/// <summary>
		/// Gets or sets the label text.
		/// </summary>
		public string Text {
			get { return (string)this.GetValue(TextProperty); }
			set { this.SetValue(TextProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the pointer was near the label's point when it last moved.
		/// </summary>
		public bool WasMouseInsideBounds {
			get { return (bool)this.GetValue(WasMouseInsideBoundsProperty); }
			set { this.SetValue(WasMouseInsideBoundsProperty, value); }
		}
	}
}
