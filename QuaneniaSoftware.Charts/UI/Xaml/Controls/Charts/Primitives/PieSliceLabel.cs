using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	/// <summary>
	/// Represents the text label of a pie slice, placed on the pie chart's label canvas.
	/// </summary>
	/// <remarks>
	/// <see cref="Left"/> and <see cref="Top"/> are the label's <see cref="Canvas"/> position. The
	/// content is a text block that shows <see cref="Text"/>, styled by <see cref="LabelStyle"/>,
	/// and takes the label's <see cref="Control.Foreground"/>.
	/// </remarks>
	internal class PieSliceLabel : ContentControl, IPieSliceLabel {

		private readonly TextBlock textBlock = new TextBlock();

		/// <summary>
		/// Initializes a new instance of the <see cref="PieSliceLabel"/> class.
		/// </summary>
		public PieSliceLabel() {
			this.IsTabStop = false;
			this.Content = this.textBlock;
		}

		/// <summary>
		/// Measures the label against unlimited space and returns its desired size.
		/// </summary>
		private Size GetMeasuredSize() {
			this.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
			return this.DesiredSize;
		}

		/// <summary>
		/// Gets or sets the left of the label on its canvas.
		/// </summary>
		public double Left {
			get { return Canvas.GetLeft(this); }
			set { Canvas.SetLeft(this, value); }
		}

		/// <summary>
		/// Gets or sets the style of the text block that shows the label text.
		/// </summary>
		public Style LabelStyle {
			get { return this.textBlock.Style; }
			set { this.textBlock.Style = value; }
		}

		/// <summary>
		/// Gets the measured height of the label.
		/// </summary>
		public double MeasuredHeight {
			get { return this.GetMeasuredSize().Height; }
		}

		/// <summary>
		/// Gets the measured width of the label.
		/// </summary>
		public double MeasuredWidth {
			get { return this.GetMeasuredSize().Width; }
		}

		/// <summary>
		/// Gets or sets the slice the label belongs to.
		/// </summary>
		public IPieSlice PieSlice { get; set; }

		/// <summary>
		/// Gets or sets the side of the chart the label sits on, or <see cref="PieSliceLabelSide.Inside"/> for a label inside its slice.
		/// </summary>
		public PieSliceLabelSide Side { get; set; }

		/// <summary>
		/// Gets or sets the label text.
		/// </summary>
		public string Text {
			get { return this.textBlock.Text; }
			set { this.textBlock.Text = value ?? string.Empty; }
		}

		/// <summary>
		/// Gets or sets the top of the label on its canvas.
		/// </summary>
		public double Top {
			get { return Canvas.GetTop(this); }
			set { Canvas.SetTop(this, value); }
		}
	}
}
