using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using QuaneniaSoftware.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives {
	
	/// <summary>
	///   Represents a base margin for text view line margins.
	/// </summary>
	[TemplatePart(Name = PresenterPartName, Type = typeof(Canvas))]
	public abstract class TextWordWrapGlyphMarginBase : Control {

		private const string PresenterPartName = "PART_Presenter";

		private int assetCacheVersion;
		private Canvas customDrawElement;

		private ITextView view;

		/// <summary>
		///   Initializes a new instance of the <see cref="TextWordWrapGlyphMarginBase"/> class.
		/// </summary>
		/// <param name="view">The associated <see cref="ITextView"/>.</param>
		/// <exception cref="ArgumentNullException"><paramref name="view"/> is <see langword="null"/>.</exception>
		protected TextWordWrapGlyphMarginBase(ITextView view) {
			if (view == null)
				throw new ArgumentNullException("view");
			this.view = view;

			// These handlers keep the margin reachable from the view until the view raises
			// MarginsDestroyed, which removes them.
			view.MarginsDestroyed += new EventHandler(this.OnViewMarginsDestroyed);
			view.TextAreaLayout += new EventHandler<TextViewTextAreaLayoutEventArgs>(this.OnViewTextAreaLayout);
		}

		private void CheckForAssetCacheUpdate() {
			if (this.View != null) {
				// Brushes come from a versioned cache, and are only copied when the version
				// differs from the last one applied.
				RenderingCacheData cacheData = this.View.SyntaxEditor.RenderingCache[this.View];
				if (cacheData.Version != this.assetCacheVersion) {
					this.assetCacheVersion = cacheData.Version;

					this.Background = cacheData.WordWrapGlyphMarginBackground;
					this.Foreground = cacheData.WordWrapGlyphMarginForeground;
				}
			}
		}

		private void OnCustomDraw(object sender, SizeChangedEventArgs e) {
			this.RenderMargin(sender as Canvas);
		}

		private void OnViewMarginsDestroyed(object sender, EventArgs e) {
			this.view.MarginsDestroyed -= new EventHandler(this.OnViewMarginsDestroyed);
			this.view.TextAreaLayout -= new EventHandler<TextViewTextAreaLayoutEventArgs>(this.OnViewTextAreaLayout);
		}

		private void OnViewTextAreaLayout(object sender, TextViewTextAreaLayoutEventArgs e) {
			if ((this.customDrawElement != null) && (this.Visibility == Visibility.Visible))
				this.RenderMargin(this.customDrawElement);
		}

		private void RenderMargin(Canvas drawingContext) {
			this.CheckForAssetCacheUpdate();
			// The cache check above still runs even with no canvas, so brushes stay current.
			if (drawingContext == null)
				return;
			// A printer view draws once; a canvas that already holds content is left alone.
			if (this.view is IPrinterView) {
				if (drawingContext.Children.Count > 0)
					return;
			}

			// The canvas is cleared first so glyphs from earlier layouts don't pile up.
			CanvasRenderer.Erase(drawingContext);
			
			string geometry1 = "M 0,0.5 L 7.5,0.5 A 1,1 90 0,1 8.5,1.5 L 8.5,3.5 A 1,1 90 0,1 7.5,4.5 L 4.5,4.5";
			string geometry2 = "M 4.5,4.5 L 4.5,2 L 2,4.5 L 4.5,7 Z";
			Brush foreground = this.Foreground;

			ITextViewLineCollection viewLines = this.view.VisibleViewLines;
			foreach (ITextViewLine viewLine in viewLines) {
				// Only lines without a hard line break, which continue onto the next line, get the
				// wrap glyph.
				if (!viewLine.HasHardLineBreak) {
					Rect bounds = this.view.TransformFromTextArea(viewLine.Bounds);
					// Bounds are mapped from text area space to the view and then into this
					// canvas, so glyphs line up with their lines.
					bounds = CompatibilityHelper.TransformToDescendant(this.view.VisualElement, this.customDrawElement).TransformBounds(bounds);
					Size glyphSize = new Size(10, 7);
					double x = 0;
					// Centred on the line, truncated to a whole pixel, e.g. a 16 high line gives
					// (16 - 7) / 2 = 4.5, truncated to 4.
					double y = bounds.Top + (int)((bounds.Height - glyphSize.Height) / 2);

					CanvasRenderer.DrawGeometry(drawingContext, null, new Pen(foreground, 1), geometry1, new Point(x, y));
					CanvasRenderer.DrawGeometry(drawingContext, foreground, null, geometry2, new Point(x, y));
				}
			}
		}

		/// <summary>
		///   When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="FrameworkElement.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();

			// Unhooking from the old presenter keeps a reapplied template from leaving handlers on
			// an old canvas.
			if (customDrawElement != null)
				customDrawElement.SizeChanged -= new SizeChangedEventHandler(this.OnCustomDraw);
			
			// A template without a Canvas named PART_Presenter leaves nothing to draw into, and
			// layout events skip rendering.
			this.customDrawElement = GetTemplateChild(PresenterPartName) as Canvas;
			if (this.customDrawElement != null)
				this.customDrawElement.SizeChanged += new SizeChangedEventHandler(this.OnCustomDraw);
		}

		/// <summary>
		///   Gets the associated <see cref="ITextView"/>.
		/// </summary>
		protected ITextView View {
			get { return this.view; }
		}

		/// <summary>
		///   Gets the <see cref="FrameworkElement"/> used in the visual tree.
		/// </summary>
		public FrameworkElement VisualElement {
			get { return this; }
		}

	}
}
