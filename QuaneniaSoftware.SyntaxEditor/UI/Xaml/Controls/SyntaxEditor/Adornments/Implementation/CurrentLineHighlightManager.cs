/*
 * Draws a rectangle behind the caret's line in the editor view's highlight adornment layer. A
 * single Path adornment is created once and then restyled, resized or hidden as view events
 * arrive. TextAreaLayout drives most updates: brushes are refreshed when the rendering cache
 * version changes; otherwise the active state is re-evaluated and the rectangle is toggled or
 * repositioned. Selection and size handlers are attached only while the highlight is active.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments.Implementation
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using Windows.Foundation;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Media;
	using Windows.UI.Xaml.Shapes;

	/// <summary> 
	/// Manages the curent line highlight experience. 
	/// </summary>
	internal class CurrentLineHighlightManager : AdornmentManagerBase<IEditorView>
	{
		/// <summary>
		/// Rendering cache version whose brushes were last applied, so a brush refresh happens only
		/// when the cache version changes.
		/// </summary>
		private int brushCacheVersion;
		private IAdornment highlightAdornment;
		/// <summary>
		/// Active state last applied by UpdateVisibility, so event subscriptions and opacity toggle
		/// once per change rather than on every layout.
		/// </summary>
		private bool lastIsActive;

		/// <summary>
		/// Initializes a new instance of the <see cref="CurrentLineHighlightManager"/> class.
		/// </summary>
		private CurrentLineHighlightManager(IEditorView view) : base(view, AdornmentLayerDefinitions.Highlight, false)
		{
			// The path starts hidden (opacity 0), and UpdateGeometry skips hidden paths unless
			// forced.
			var highlightElement = new Path();
			highlightElement.IsHitTestVisible = false;
			highlightElement.Opacity = 0;
			this.UpdateAppearance(highlightElement);

			this.highlightAdornment = this.AdornmentLayer.AddAdornment(highlightElement, new Point(0, 0), this, null);

			// lastIsActive is still false here, so the first active layout makes UpdateVisibility
			// show the path.
			this.UpdateIsActive();

			view.TextAreaLayout += this.OnViewTextAreaLayout;
		}

		private bool CheckForBrushCacheUpdate()
		{
			if ((View != null) && this.IsActive)
			{
				// A differing version means the cache's brushes may have changed; reapplying them
				// and returning true lets the layout handler skip the active-state and visibility
				// work.
				if (View.SyntaxEditor.RenderingCache[View].Version != this.brushCacheVersion)
				{
					var highlightElement = this.highlightAdornment.VisualElement as Path;
					if (highlightElement != null)
					{
						this.UpdateAppearance(highlightElement);
						this.UpdateGeometry(false);
						return true;
					}
				}
			}
			return false;
		}

		private void OnSelectionChanged(object sender, EditorViewSelectionEventArgs e)
		{
			this.UpdateGeometry(false);
		}

		private void OnViewSizeChanged(object sender, SizeChangedEventArgs e)
		{
			// Reacts only to width-only size changes, and only without word wrap, forcing a resize
			// of the rectangle.
			if ((e.PreviousSize.Height == e.NewSize.Height) && (e.PreviousSize.Width != e.NewSize.Width))
			{
				if ((View != null) && (View.SyntaxEditor != null) && !View.SyntaxEditor.IsWordWrapEnabled)
					this.UpdateGeometry(true);
			}
		}

		private void OnViewTextAreaLayout(object sender, TextViewTextAreaLayoutEventArgs e)
		{
			// Check if pure brush update is required
			if (this.CheckForBrushCacheUpdate())
				return;

			this.UpdateIsActive();
			// UpdateVisibility already lays out the geometry when it shows the path, so geometry
			// is recomputed here only when visibility did not change.
			if (!this.UpdateVisibility())
				this.UpdateGeometry(false);
		}

		private void UpdateAppearance(Path highlightElement)
		{
			if ((highlightElement != null) && (View != null))
			{
				var cache = View.SyntaxEditor.RenderingCache[View];
				this.brushCacheVersion = cache.Version;
				highlightElement.Fill = cache.CurrentLineBackground;
				highlightElement.Stroke = cache.CurrentLineBorderBrush;
				// A border brush gets a 2-pixel stroke; with no border the stroke width is 0.
				var thickness = (highlightElement.Stroke != null ? 2d : 0);
				if (highlightElement.StrokeThickness != thickness)
					highlightElement.StrokeThickness = thickness;
			}
		}

		private void UpdateIsActive()
		{
			this.IsActive = View.SyntaxEditor.IsCurrentLineHighlightingEnabled && View.IsActive;
		}

		private void UpdateGeometry(bool force)
		{
			// If not originally rendered or the highlighter is hidden, just exit to save CPU
			Path highlightElement = this.highlightAdornment.VisualElement as Path;
			// force lets callers size the path before it is made visible.
			if ((highlightElement == null) || (!force && (highlightElement.Opacity == 0)))
				return;

			// Get the line that the caret is on
			var viewLine = View.GetViewLine(View.Selection.EndPosition);

			// A hidden caret line clears the geometry rather than leaving a stale rectangle.
			if (viewLine.Visibility != TextFormatting.TextViewLineVisibility.Hidden)
			{
				// Expand the width to take horizontal scrolling into account
				var viewLineBounds = viewLine.Bounds;
				// Spanning to FirstVisibleX plus the viewport width keeps the band covering the
				// visible area when scrolled horizontally.
				viewLineBounds.Width = (View.FirstVisibleX + View.TextAreaViewportBounds.Width);

				// Half the stroke width is inset on each side so the stroke stays inside the line;
				// e.g. thickness 2 and a 20-high line give a rectangle 1 lower and 18 high,
				// clamped at 0.
				double inset = (highlightElement.StrokeThickness / 2);

                highlightElement.Data = new RectangleGeometry() { Rect = new Rect(viewLineBounds.Left + inset, viewLineBounds.Top + inset, Math.Max(0, viewLineBounds.Width - (2 * inset)), Math.Max(0, viewLineBounds.Height - (2 * inset))) };
			}
			else
				highlightElement.Data = null;
		}

		private bool UpdateVisibility()
		{
			if (this.IsActive != this.lastIsActive)
			{
				this.lastIsActive = this.IsActive;

				Path highlightElement = this.highlightAdornment.VisualElement as Path;
				if (highlightElement != null)
				{
					if (this.IsActive)
					{
						View.SelectionChanged += this.OnSelectionChanged;
						View.TextAreaLayout += this.OnViewTextAreaLayout;
						if (View.VisualElement != null)
							View.VisualElement.SizeChanged += this.OnViewSizeChanged;

						this.UpdateAppearance(highlightElement);
						this.UpdateGeometry(true);
						highlightElement.Opacity = 1;
					}
					else
					{
						View.SelectionChanged -= this.OnSelectionChanged;
						View.TextAreaLayout -= this.OnViewTextAreaLayout;
						if (View.VisualElement != null)
							View.VisualElement.SizeChanged -= this.OnViewSizeChanged;

						highlightElement.Opacity = 0;
					}

					// True tells OnViewTextAreaLayout that geometry was handled or not needed.
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Attaches a new <see cref="CurrentLineHighlightManager"/> instance to the specified view.
		/// </summary>
		/// <param name="view">The view to which to attach the instance.</param>
		[SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "QuaneniaSoftware.Windows.Controls.SyntaxEditor.Adornments.Implementation.CurrentLineHighlightManager")]
		public static void AttachToView(IEditorView view)
		{
			// The instance is not stored; the view's event subscription keeps a reference to it.
			new CurrentLineHighlightManager(view);
		}

		/// <summary>
		/// Clears internal resources.
		/// </summary>
		protected override void OnClosed()
		{
			View.TextAreaLayout -= this.OnViewTextAreaLayout;

			// Removes the highlight path that the constructor added to the adornment layer.
			this.AdornmentLayer.RemoveAdornment(this.highlightAdornment);

			base.OnClosed();
		}

		/// <summary>
		/// Handles when the <see cref="AdornmentManagerBase{TView}.IsActive"/> property changes.
		/// </summary>
		protected override void OnIsActiveChanged()
		{
			this.UpdateVisibility();
		}
	}
}
