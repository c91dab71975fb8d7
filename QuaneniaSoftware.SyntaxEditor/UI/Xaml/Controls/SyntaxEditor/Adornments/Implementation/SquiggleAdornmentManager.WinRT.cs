/*
 * Draws a zigzag underline beneath text that carries a squiggle tag. The base class finds tag
 * ranges on each view line, works out their text bounds and calls AddAdornment once per bounds
 * piece. AddAdornment builds a path as wide as the bounds, colours it from the highlighting style
 * of the tag's classification type, and anchors it to the tag's snapshot range without growing or
 * shrinking. The constructor is private, so AttachToView is the only way to create the manager.
 */
using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments.Implementation {
	/// <summary>
	/// Provides an adornment manager that creates adornments for squiggles.
	/// </summary>
	internal class SquiggleAdornmentManager : DecorationAdornmentManagerBase<ITextView, QuaneniaSoftware.Text.Tagging.ISquiggleTag> {

		private SquiggleAdornmentManager(ITextView view) : base(view, AdornmentLayerDefinitions.Squiggle, false) { }

		private Windows.UI.Xaml.Shapes.Path CreateSquigglePath(double width, QuaneniaSoftware.Text.IClassificationType classificationType) {
			// Y values are picked in a cycle by x modulo 4: x=1 gives 0.5, x=2 gives 1.5, x=3
			// gives 2.5, x=4 gives 1.5 again.
			double[] points = new double[] { 1.5f, 0.5f, 1.5f, 2.5f };

			Windows.UI.Xaml.Media.PathFigure figure = new Windows.UI.Xaml.Media.PathFigure() {
				StartPoint = new Windows.Foundation.Point(0, points[0])
			};
			// One segment is added per whole unit of width. A width of 4 adds points at x 1.5, 2.5
			// and 3.5, while a width of 1 or less leaves only the start point.
			for (double x = 1; x < width; x++) {
				figure.Segments.Add(new Windows.UI.Xaml.Media.LineSegment() {
					Point = new Windows.Foundation.Point(x + 0.5, points[(int)x % points.Length])
				});
			}

			Windows.UI.Xaml.Media.PathGeometry geometry = new Windows.UI.Xaml.Media.PathGeometry();
			geometry.Figures.Add(figure);

			Windows.UI.Xaml.Shapes.Path result = new Windows.UI.Xaml.Shapes.Path() {
				StrokeStartLineCap = Windows.UI.Xaml.Media.PenLineCap.Flat,
				StrokeEndLineCap = Windows.UI.Xaml.Media.PenLineCap.Flat,
				StrokeThickness = 0.5f,
				Data = geometry
			};

			if (classificationType != null) {
				QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.IHighlightingStyleRegistry registry = this.View.HighlightingStyleRegistry;
				if (registry != null) {
					QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.IHighlightingStyle highlightingStyle = registry[classificationType];
					if (highlightingStyle != null)
						result.Stroke = highlightingStyle.Foreground;
				}
			}

			// Red is used when there is no classification type, no registry, no matching style, or
			// the style has no foreground.
			if (result.Stroke == null)
				result.Stroke = QuaneniaSoftware.Compatibility.CompatibilityHelper.CreateSolidColorBrush(Windows.UI.Colors.Red);

			return result;
		}

		protected override void AddAdornment(ITextViewLine viewLine, QuaneniaSoftware.Text.Tagging.TagSnapshotRange<QuaneniaSoftware.Text.Tagging.ISquiggleTag> tagRange, TextBounds bounds) {
			if (viewLine == null)
				throw new ArgumentNullException("viewLine");
			if (tagRange == null)
				throw new ArgumentNullException("tagRange");

			Windows.UI.Xaml.UIElement squigglePath = this.CreateSquigglePath(bounds.Width, tagRange.Tag.ClassificationType);
			// Only X is rounded; Y sits 3 units above the bottom of the text bounds, so the zigzag
			// lies within the line's lower edge.
			Windows.Foundation.Point p = new Windows.Foundation.Point(Math.Round(bounds.Left), bounds.Bottom - 3.0f);
			this.AdornmentLayer.AddAdornment(squigglePath, p, viewLine, tagRange.SnapshotRange, QuaneniaSoftware.Text.TextRangeTrackingModes.DoNotGrowOrShrink, null);
		}

		public static SquiggleAdornmentManager AttachToView(ITextView view) {
			return new SquiggleAdornmentManager(view);
		}
	}
}
