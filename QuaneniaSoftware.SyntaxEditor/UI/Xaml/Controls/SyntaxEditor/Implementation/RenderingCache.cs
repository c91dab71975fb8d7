using QuaneniaSoftware.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting;
using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {

	/// <summary>
	/// Stores rendering data for views, cached for performance reasons.
	/// </summary>
	internal class RenderingCache {
	
		/// <summary>
		/// There is one lazily created data object per kind of view. All non-printer views share
		/// defaultViewData, and it is revalidated against whichever view asks for it.
		/// </summary>
		private RenderingCacheData defaultViewData;
		private RenderingCacheData printerViewData;

		/// <summary>
		/// Gets the rendering data for the specified view.
		/// </summary>
		/// <param name="view">The view for which to retrieve the rendering data.</param>
		/// <returns>The rendering data for the specified view.</returns>
		private RenderingCacheData GetDefaultViewData(ITextView view) {
			// The data is created on first request only. EnsureValid runs on every access, so the
			// returned data always matches the requesting view.
			if (this.defaultViewData == null) this.defaultViewData = new RenderingCacheData();
			this.defaultViewData.EnsureValid(view);
			return this.defaultViewData;
		}

		/// <summary>
		/// Gets the rendering data for the specified view.
		/// </summary>
		/// <param name="view">The view for which to retrieve the rendering data.</param>
		/// <returns>The rendering data for the specified view.</returns>
		private RenderingCacheData GetPrinterViewData(ITextView view) {
			// Uses the printer subclass so that the reduced default font size applies to printed
			// output.
			if (this.printerViewData == null) this.printerViewData = new PrinterViewRenderingCacheData();
			this.printerViewData.EnsureValid(view);
			return this.printerViewData;
		}

		/// <summary>
		/// Forcibly invalidates any visual assets within the cache.
		/// </summary>
		public void InvalidateAssets() {
			// Caches never requested are skipped. Invalidation never creates a cache, so a later
			// first request still starts fresh.
			if (this.defaultViewData != null) this.defaultViewData.InvalidateAssets();
			if (this.printerViewData != null) this.printerViewData.InvalidateAssets();
		}

		/// <summary>
		/// Forcibly invalidates the current default text run properties.
		/// </summary>
		public void InvalidateDefaultTextRunProperties() {
			if (this.defaultViewData != null) this.defaultViewData.InvalidateDefaultTextRunProperties();
			if (this.printerViewData != null) this.printerViewData.InvalidateDefaultTextRunProperties();
		}

		/// <summary>
		/// Forcibly invalidates the current text run properties.
		/// </summary>
		public void InvalidateTextRunProperties() {
			if (this.defaultViewData != null) this.defaultViewData.InvalidateTextRunProperties();
			if (this.printerViewData != null) this.printerViewData.InvalidateTextRunProperties();
		}

		/// <summary>
		/// Gets the rendering data for the specified view.
		/// </summary>
		/// <param name="view">The view for which to retrieve the rendering data.</param>
		/// <returns>The rendering data for the specified view.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="view"/> is a null reference (<b>Nothing</b> in Visual Basic).</exception>
		public RenderingCacheData this[ITextView view] {
			get {
				if (view == null) throw new ArgumentNullException("view");
				// Any view implementing IPrinterView gets the printer cache. Every other view
				// shares the default cache.
				if (view is IPrinterView) return this.GetPrinterViewData(view);
				return this.GetDefaultViewData(view);
			}
		}
	}
}
