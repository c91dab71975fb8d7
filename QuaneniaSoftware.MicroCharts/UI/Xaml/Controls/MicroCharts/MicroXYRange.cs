using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives;
using System;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {
	/// <summary>
	/// Represents a Maximum/Minimum range on an <see cref="MicroXYChart"/>
	/// </summary>
	public class MicroXYRange : Control {
		/// <summary>
		/// Identifies the <see cref="Maximum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MaximumProperty =
			DependencyPropertyEx.Register("Maximum", typeof(object), typeof(MicroXYRange), new FrameworkPropertyMetadata(null, OnRangePropertyValueChanged));
		/// <summary>
		/// Identifies the <see cref="Minimum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MinimumProperty =
			DependencyPropertyEx.Register("Minimum", typeof(object), typeof(MicroXYRange), new FrameworkPropertyMetadata(null, OnRangePropertyValueChanged));
		/// <summary>
		/// Identifies the <see cref="Orientation"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty OrientationProperty =
			DependencyPropertyEx.Register("Orientation", typeof(Orientation), typeof(MicroXYRange), new FrameworkPropertyMetadata(Orientation.Horizontal, OnRangePropertyValueChanged));

		private MicroXYChart chart;

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroXYRange"/> class.
		/// </summary>
		public MicroXYRange() {
			// Points the control at its own default style, so a template defined for MicroXYRange
			// applies even to subclasses unless they set their own key.
			this.DefaultStyleKey = typeof(MicroXYRange);
		}

		/// <summary>
		/// Called when a range dependency property value has changed.
		/// </summary>
		/// <param name="d">The <see cref="DependencyObject"/> on which the property has been invalidated.</param>
		/// <param name="e">The event data.</param>
		internal static void OnRangePropertyValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			// Minimum, Maximum and Orientation all route here, so any change to them redraws the
			// whole owning chart rather than just this band.
			var range = d as MicroXYRange;
            if (range != null)
				range.Refresh();
		}

		/// <summary>
		/// Gets or sets the <see cref="MicroXYChart"/> that owns this object.
		/// </summary>
		public MicroXYChart Chart {
			get { return chart; }
			internal set {
				// No refresh here: the collection sets the chart while it is adding or removing
				// the range, so a redraw would run mid-update.
				chart = value;
				// Don't update because the range collection is updated at the same time
			}
		}

		/// <summary>
		/// Gets or sets the maximum value.
		/// </summary>
		public object Maximum {
			get { return this.GetValue(MaximumProperty); }
			set { this.SetValue(MaximumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the minimum value.
		/// </summary>
		public object Minimum {
			get { return this.GetValue(MinimumProperty); }
			set { this.SetValue(MinimumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="Orientation"/> of this object.
		/// </summary>
		public Orientation Orientation {
			get { return (Orientation)this.GetValue(OrientationProperty); }
			set { this.SetValue(OrientationProperty, value); }
		}

		/// <summary>
		/// Plots the range.
		/// </summary>
		/// <param name="plotter">The <see cref="MicroXYChartPlotter"/> object used to plot the range</param>
		protected internal virtual void PlotRange(MicroXYChartPlotter plotter) {
			if (plotter == null)
				throw new ArgumentNullException("plotter");

			// Create the box
			Rectangle shape = new Rectangle() {
				Fill = this.Background,
				Stroke = this.BorderBrush,
				StrokeThickness = this.BorderThickness.Left
			};
			MicroChartCanvas.SetZIndex(shape, 0);

			// Get the values
			object max = this.Maximum;
			object min = this.Minimum;

			// Draw a horizontal range
			if (this.Orientation == Orientation.Horizontal) {
				// Screen Y grows downward, so Maximum gives the top edge and Minimum the bottom
				// edge. Each value falls back to the chart edge, 0 or Height, when it can't be
				// placed.
				double yPosMin = plotter.GetYPosition(max, 0);
				double yPosMax = plotter.GetYPosition(min, plotter.Height);
				MicroChartCanvas.SetX(shape, 0);
				MicroChartCanvas.SetY(shape, yPosMin);
				// The band spans the full chart width including both margins, so it reaches past
				// the plot area to the edges.
				shape.Width = plotter.Width + plotter.Margin.Left + plotter.Margin.Right;
				// Clamped to zero so that a Minimum above Maximum gives an empty band instead of a
				// negative height. For example, a top of 40 and a bottom of 30 gives 0.
				shape.Height = Math.Max(0, yPosMax - yPosMin);

				shape.HorizontalAlignment = HorizontalAlignment.Left;
				shape.VerticalAlignment = VerticalAlignment.Top;
			}
			// Draw a vertical range
			else {
				// X grows rightward, so Minimum gives the left edge and Maximum the right edge.
				// Each value falls back to 0 or Width when it can't be placed.
				double xPosMin = plotter.GetXPosition(min, 0);
				double xPosMax = plotter.GetXPosition(max, plotter.Width);
				MicroChartCanvas.SetX(shape, xPosMin);
				MicroChartCanvas.SetY(shape, 0);
				// Clamped to zero for the same reason as the horizontal case, so inverted bounds
				// draw nothing.
				shape.Width = Math.Max(0, xPosMax - xPosMin);
				shape.Height = plotter.Height + plotter.Margin.Top + plotter.Margin.Bottom;

				shape.HorizontalAlignment = HorizontalAlignment.Left;
				shape.VerticalAlignment = VerticalAlignment.Top;
			}

			plotter.AddShape(shape);
		}

		/// <summary>
		/// Refreshes the range when it is affected by a live update.
		/// </summary>
		public virtual void Refresh() {
			// A range with no owning chart has nothing to redraw, so changes made before it is
			// added are silently ignored.
			if (this.chart != null)
				this.chart.Refresh();
		}

	}
}
