using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins;
using System;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives
{
	/// <summary>
	/// Represents the base class for a <see cref="TextView"/> word-wrap glyph margin.
	/// </summary>
	[TemplatePart(Name = PresenterPartName, Type = typeof(Canvas))]
	public abstract class TextWordWrapGlyphMarginBase : Control
	{
		private const string PresenterPartName = "PART_Presenter";
		private int assetCacheVersion = 0;
		private Canvas customDrawElement;
		private ITextView view;
		
		/// <summary>
		/// Initializes a new instance of the <c>TextWordWrapGlyphMarginBase</c> class.
		/// </summary>
		/// <param name="view">The <see cref="ITextView"/> associated with the element.</param>
		protected TextWordWrapGlyphMarginBase(ITextView view)
			: base()
		{
			if (view == null)
				throw new ArgumentNullException("view");

			// Save values
			this.view = view;
			// These subscriptions are dropped only in OnViewMarginsDestroyed.
			view.MarginsDestroyed += this.OnViewMarginsDestroyed;
			view.TextAreaLayout += this.OnViewTextAreaLayout;
		}

		/// <summary>
		/// Checks for an update to the asset cache.
		/// </summary>
		private void CheckForAssetCacheUpdate()
		{
			// Check for an invalidation of the cache
			if (this.View != null)
			{
				var cacheData = this.View.SyntaxEditor.RenderingCache[this.View];
				// Brushes are reassigned only when the rendering cache version changes, so
				// unchanged assets are not set again on every render.
				if (cacheData.Version != this.assetCacheVersion)
				{
					this.assetCacheVersion = cacheData.Version;
					this.Background = cacheData.WordWrapGlyphMarginBackground;
					this.Foreground = cacheData.WordWrapGlyphMarginForeground;
				}
			}
		}

		/// <summary>
		/// Occurs when the size of the render area changes.
		/// </summary>
		private void OnCustomDraw(object sender, SizeChangedEventArgs e)
		{
			this.RenderMargin(sender as Canvas);
		}

		/// <summary>
		/// Occurs when the <see cref="SyntaxEditor"/> is being destroyed.
		/// </summary>
		private void OnViewMarginsDestroyed(object sender, EventArgs e)
		{
			this.view.MarginsDestroyed -= this.OnViewMarginsDestroyed;
			this.view.TextAreaLayout -= this.OnViewTextAreaLayout;
		}

		/// <summary>
		/// Called after the text area of a <see cref="TextView"/> changes it's layout.
		/// </summary>
		private void OnViewTextAreaLayout(object sender, TextViewTextAreaLayoutEventArgs e)
		{
			if ((this.customDrawElement != null) && (this.Visibility == Visibility.Visible))
				this.RenderMargin(this.customDrawElement);
		}

		/// <summary>
		/// Renders the current margin area.
		/// </summary>
		private void RenderMargin(Canvas drawingContext)
		{
			// Check for asset cache update
			this.CheckForAssetCacheUpdate();

			if (drawingContext == null)
				return;

			// Do not show word wrap glyphs (disable them) for printing layer in Windows Phone
			if ((this.view is IPrinterView) && (drawingContext.Children.Count > 0))
				return;
			
			// Each pass redraws every visible glyph, so earlier shapes are cleared first.
			CanvasRenderer.Erase(drawingContext);

			// Both paths fit a 10 x 7 box and share one origin. The first is stroked with a
			// 1-pixel pen and the second is filled.
			const string glyphGeometry1 = "M 0,0.5 L 7.5,0.5 A 1,1 90 0,1 8.5,1.5 L 8.5,3.5 A 1,1 90 0,1 7.5,4.5 L 4.5,4.5";
			const string glyphGeometry2 = "M 4.5,4.5 L 4.5,2 L 2,4.5 L 4.5,7 Z";

			Brush foreground = this.Foreground;

			var visibleViewLines = this.view.VisibleViewLines;
			foreach (var viewLine in visibleViewLines)
			{
				// Don't render for last wrapped lines
				if (!viewLine.HasHardLineBreak)
				{
					var bounds = this.view.TransformFromTextArea(viewLine.Bounds);
					// Line bounds go from text-area coordinates to the view element, then into the
					// canvas's own coordinates.
					bounds = CompatibilityHelper.TransformToDescendant(this.view.VisualElement, this.customDrawElement).TransformBounds(bounds);

					var glyphSize = new Size(10, 7);
					double x = 0;
					// Centres the glyph vertically, truncated to whole pixels: a line height of 20
					// gives (20 - 7) / 2 = 6.5, so the glyph sits at top + 6. It is always drawn
					// at the left edge.
					double y = bounds.Top + (int)((bounds.Height - glyphSize.Height) / 2); 

					CanvasRenderer.DrawGeometry(drawingContext, null, new Pen(foreground, 1), glyphGeometry1, new Point(x, y));
					CanvasRenderer.DrawGeometry(drawingContext, foreground, null, glyphGeometry2, new Point(x, y));
				}
			}
		}

		/// <summary>
		/// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate" />. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
		/// </summary>
		protected override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			if (this.customDrawElement != null)
				this.customDrawElement.SizeChanged -= this.OnCustomDraw;

			this.customDrawElement = this.GetTemplateChild(PresenterPartName) as Canvas;
			if (this.customDrawElement != null)
				this.customDrawElement.SizeChanged += this.OnCustomDraw;
		}

		/// <summary>
		/// Gets the <see cref="ITextView"/> associated with the element.
		/// </summary>
		protected ITextView View
		{
			get { return this.view; }
		}

		/// <summary>
		/// Gets the <see cref="FrameworkElement"/> associated with the element.
		/// </summary>
		public FrameworkElement VisualElement
		{
			get { return this; }
		}
	}
}
