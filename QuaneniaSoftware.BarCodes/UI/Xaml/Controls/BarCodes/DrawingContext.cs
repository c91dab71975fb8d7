using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes
{
    /// <summary>
    /// Provides several easy-to-use functions to write elements to the canvas.
    /// </summary>
    internal class DrawingContext
    {
        /// <summary>
        /// Created on first use. Equal colors share one brush and therefore one Path.
        /// </summary>
        private Dictionary<Windows.UI.Color, Brush> cachedBrushes;
        /// <summary>
        /// One Path per brush: every rectangle filled with that brush becomes a figure in the same
        /// geometry. The canvas gets one element per brush rather than per bar.
        /// </summary>
        private Dictionary<Brush, Path> cachedPaths = new Dictionary<Brush, Windows.UI.Xaml.Shapes.Path>();

        private Canvas canvas;
        private double zoomLevel;

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawingContext"/> class.
        /// </summary>
        /// <param name="canvas">The canvas.</param>
        /// <param name="zoomLevel">The zoom level.</param>
        /// <exception cref="System.ArgumentNullException">Thrown if <paramref name="canvas"/> is <c>null</c>.</exception>
        public DrawingContext(Canvas canvas, double zoomLevel)
        {
            if (canvas == null)
                throw new ArgumentNullException("canvas");

            this.canvas = canvas;
            this.zoomLevel = zoomLevel;

            // Each context starts on an empty canvas; elements from earlier drawing are removed.
            canvas.Children.Clear();
        }

        private Path GetOrCreatePath(Brush brush)
        {
            Path result;
            if (!this.cachedPaths.TryGetValue(brush, out result))
            {
                result = new Path();
                result.Fill = brush;
                this.cachedPaths[brush] = result;
                // A Path is added on first use of its brush, so stacking order between brushes
                // follows the order of first use.
                this.canvas.Children.Add(result);
            }

            return result;
        }

        /// <summary>
        /// Gets the maximum height.
        /// </summary>
        /// <value>The maximum height.</value>
        public double MaxHeight { get; private set; }

        /// <summary>
        /// Gets the maximum width.
        /// </summary>
        /// <value>The maximum width.</value>
        public double MaxWidth { get; private set; }

        /// <summary>
        /// Draws a text value onto the canvas.
        /// </summary>
        /// <param name="textBlock">The <see cref="TextBlock"/> instance to draw.</param>
        /// <param name="location">The location to draw the text.</param>
        /// <exception cref="System.ArgumentNullException">Thrown if <paramref name="textBlock"/> is <c>null</c>.</exception>
        public void DrawText(TextBlock textBlock, Point location)
        {
            if (textBlock == null)
                throw new ArgumentNullException("textBlock");

            // Only the position is scaled, not the text size. Text does not count toward MaxWidth
            // or MaxHeight.
            Canvas.SetLeft(textBlock, location.X * zoomLevel);
            Canvas.SetTop(textBlock, location.Y * zoomLevel);
            this.canvas.Children.Add(textBlock);
        }

        /// <summary>
        /// Fills the specified bounds with the specified color.
        /// </summary>
        /// <param name="color">The color.</param>
        /// <param name="bounds">The bounds.</param>
        public void FillRectangle(Color color, Rect bounds)
        {
            if (this.cachedBrushes == null)
            {
                this.cachedBrushes = new Dictionary<Windows.UI.Color, Brush>();
            }

            Brush brush;
            if (!this.cachedBrushes.TryGetValue(color, out brush))
            {
                brush = new SolidColorBrush(color);
                this.cachedBrushes[color] = brush;
            }

            FillRectangle(brush, bounds);
        }

        /// <summary>
        /// Fills the specified bounds with the specified brushd.
        /// </summary>
        /// <param name="brush">The brush used to fill.</param>
        /// <param name="bounds">The bounds.</param>
        /// <exception cref="System.ArgumentNullException">Thrown if <paramref name="brush"/> is <c>null</c>.</exception>
        public void FillRectangle(Brush brush, Rect bounds)
        {
            if (brush == null)
                throw new ArgumentNullException("brush");

            var path = GetOrCreatePath(brush);
            var geometry = path.Data as PathGeometry;
            if (geometry == null)
            {
                geometry = new PathGeometry();
                path.Data = geometry;
            }

            // A zero or negative zoom leaves bounds unscaled. At zoom 2, (3, 0, 1, 50) becomes (6,
            // 0, 2, 100).
            if (this.zoomLevel > 0.0)
            {
                bounds = new Rect(bounds.Left * this.zoomLevel, bounds.Top * this.zoomLevel, bounds.Width * this.zoomLevel, bounds.Height * this.zoomLevel);
            }

            var pathFigure = new PathFigure();
            pathFigure.StartPoint = new Point(bounds.Left, bounds.Top);
            pathFigure.Segments.Add(new LineSegment() { Point = new Point(bounds.Right, bounds.Top) });
            pathFigure.Segments.Add(new LineSegment() { Point = new Point(bounds.Right, bounds.Bottom) });
            pathFigure.Segments.Add(new LineSegment() { Point = new Point(bounds.Left, bounds.Bottom) });
            pathFigure.IsClosed = true;
            geometry.Figures.Add(pathFigure);

            // Geometry bounds cover every figure drawn with this brush so far. Taking the Max
            // across calls gives the scaled extent of all rectangles over all brushes.
            this.MaxWidth = Math.Max(this.MaxWidth, geometry.Bounds.Right);
            this.MaxHeight = Math.Max(this.MaxHeight, geometry.Bounds.Bottom);
        }
    }
}
