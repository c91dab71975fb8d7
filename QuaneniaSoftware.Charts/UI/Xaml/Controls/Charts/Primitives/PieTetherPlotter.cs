using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	/// <summary>
	/// Draws the connector from a slice to its side label: out from the slice's outer edge along
	/// its middle angle for <see cref="PieSlice.TetherLength"/>, then across to the label's near
	/// edge. Labels inside their slice or hidden get no tether.
	/// </summary>
	internal class PieTetherPlotter : IPieTetherPlotter {

		private Canvas tetherSurface;

		/// <summary>
		/// Gets the room tethers need below the pie.
		/// </summary>
		public double BottomSideTetherSpacing { get; private set; }

		/// <summary>
		/// Gets the room tethers need left of the pie.
		/// </summary>
		public double LeftSideTetherSpacing { get; private set; }

		/// <summary>
		/// Gets the room tethers need right of the pie.
		/// </summary>
		public double RightSideTetherSpacing { get; private set; }

		/// <summary>
		/// Gets the room tethers need above the pie.
		/// </summary>
		public double TopSideTetherSpacing { get; private set; }

		/// <summary>
		/// Returns the point of the label's edge nearest the pie, at the label's vertical middle.
		/// </summary>
		internal static Point GetLabelAnchorPoint(IPieSliceLabel label) {
			var y = label.Top + label.MeasuredHeight / 2;
			if (label.Side == PieSliceLabelSide.Left)
				return new Point(label.Left + label.MeasuredWidth, y);
			return new Point(label.Left, y);
		}

		/// <summary>
		/// Draws the tether of a side label and records the room it needs. The slice's own drawing
		/// bounds already hold the chart margin, so the points are used as they are.
		/// </summary>
		public void PlotTether(IPieSlice slice, IPieSliceLabel label, Size plotSize, Thickness chartMargin, Brush tetherBrush) {
			if ((slice == null) || (label == null) || (label.Side == PieSliceLabelSide.Inside))
				return;

			var labelElement = label as UIElement;
			if ((labelElement != null) && (labelElement.Visibility != Visibility.Visible))
				return;

			// The tether end sticks out TetherLength past the pie on the label's side, and may do so
			// above or below it.
			if (label.Side == PieSliceLabelSide.Left)
				this.LeftSideTetherSpacing = PieSlice.TetherLength;
			else
				this.RightSideTetherSpacing = PieSlice.TetherLength;
			this.TopSideTetherSpacing = PieSlice.TetherLength;
			this.BottomSideTetherSpacing = PieSlice.TetherLength;

			if (this.tetherSurface == null)
				return;

			var polyline = new Polyline();
			polyline.Stroke = tetherBrush;
			polyline.StrokeThickness = 1;
			polyline.IsHitTestVisible = false;
			polyline.Points.Add(slice.GetTetherStartPoint(slice.DrawingBounds));
			polyline.Points.Add(slice.GetTetherEndPoint(slice.DrawingBounds));
			polyline.Points.Add(GetLabelAnchorPoint(label));
			this.tetherSurface.Children.Add(polyline);
		}

		/// <summary>
		/// Removes the tethers and zeroes the spacings for a new plot pass.
		/// </summary>
		public void Reset() {
			this.LeftSideTetherSpacing = 0;
			this.RightSideTetherSpacing = 0;
			this.TopSideTetherSpacing = 0;
			this.BottomSideTetherSpacing = 0;
			if (this.tetherSurface != null)
				this.tetherSurface.Children.Clear();
		}

		/// <summary>
		/// Sets the canvas the tethers are drawn on.
		/// </summary>
		public void SetTetherSurface(Canvas newTetherSurface) {
			this.tetherSurface = newTetherSurface;
		}
	}
}
