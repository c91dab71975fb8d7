using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments.Implementation {
	/// <summary>
	/// Provides an adornment manager that creates adornments for delimiter highlights.
	/// </summary>
	internal class DelimiterHighlightManager : DecorationAdornmentManagerBase<IEditorView, QuaneniaSoftware.Text.Tagging.IDelimiterHighlightTag> {

		/// <summary>
		/// Initializes a new instance of the <see cref="DelimiterHighlightManager"/> class.
		/// </summary>
		/// <param name="view">The view.</param>
		public DelimiterHighlightManager(IEditorView view) : base(view, AdornmentLayerDefinitions.Highlight, false) { }
		
		/// <summary>
		/// Adds a new adornment over the specified text view line.
		/// </summary>
		/// <param name="viewLine">An <see cref="ITextViewLine"/> instance to add an adornment to.</param>
		/// <param name="tagRange">A <see cref="QuaneniaSoftware.Text.Tagging.TagSnapshotRange{TTag}"/> representing the portion of the text view line to adorn.</param>
		/// <param name="bounds">The <see cref="TextBounds"/> for the area to adorn.</param>
		protected override void AddAdornment(ITextViewLine viewLine, QuaneniaSoftware.Text.Tagging.TagSnapshotRange<QuaneniaSoftware.Text.Tagging.IDelimiterHighlightTag> tagRange, TextBounds bounds) {
			// A null view or tag range is skipped silently, not thrown.
			if ((base.View != null) && (tagRange != null)) {
				// Create a rectangle for the highlight
				Windows.UI.Xaml.Shapes.Rectangle border = new Windows.UI.Xaml.Shapes.Rectangle();
				border.Width = Math.Round(bounds.Width);
				border.Height = Math.Round(bounds.Height);

				// Setup appearance
				border.Fill = base.View.SyntaxEditor.RenderingCache[base.View].DelimiterMatchingBackground;
				// The tag is stored on the element so OnClosed can find this manager's rectangles
				// among others on the shared highlight layer.
				border.Tag = tagRange.Tag;

				// Z-index 1 puts the highlight above other elements on the layer that use the
				// default z-index.
				Windows.UI.Xaml.Controls.Canvas.SetZIndex(border, 1);

				// Position and size are rounded to whole pixels so the rectangle edges stay sharp.
				Windows.Foundation.Point p = new Windows.Foundation.Point(Math.Round(bounds.Left), Math.Round(bounds.Top));
				// DoNotGrowOrShrink keeps the highlight fixed to the delimiter's exact span even
				// when text is edited at its edges.
				this.AdornmentLayer.AddAdornment(border, p, viewLine, tagRange.SnapshotRange, QuaneniaSoftware.Text.TextRangeTrackingModes.DoNotGrowOrShrink, null);
			}
		}

		/// <summary>
		/// Attaches the <see cref="DelimiterHighlightManager"/> to the specified editor view.
		/// </summary>
		/// <param name="view">The view.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "QuaneniaSoftware.Windows.Controls.SyntaxEditor.Adornments.Implementation.CurrentLineHighlightManager")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "QuaneniaSoftware.Windows.Controls.SyntaxEditor.Adornments.Implementation.DelimiterHighlightManager")]
		public static void AttachToView(IEditorView view) {
			// The instance is not stored. It stays reachable through the events the base
			// subscribes to.
			new DelimiterHighlightManager(view);
		}

		/// <summary>
		/// Invoked when the manager has closed.
		/// </summary>
		protected override void OnClosed() {
			// Remove all current adornments
			this.AdornmentLayer.RemoveAdornments(this.AdornmentLayer.FindAdornments(delegate(IAdornment a) {
				// Only rectangles tagged with a delimiter tag are removed. Other adornments on the
				// shared highlight layer stay in place.
				Windows.UI.Xaml.FrameworkElement element = a.VisualElement as Windows.UI.Xaml.FrameworkElement;
				return ((element != null) && (element.Tag is QuaneniaSoftware.Text.Tagging.IDelimiterHighlightTag));
			}));

			// Call base method
			base.OnClosed();
		}
	}
}
