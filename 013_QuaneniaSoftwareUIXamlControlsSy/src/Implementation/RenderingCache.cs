using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {
	/// <summary>
	/// Represents one or more data objects that cache rendering data for particular views.
	/// </summary>
	internal class RenderingCache {

		//=======================================================
		// Private Members
		//=======================================================
		private RenderingCacheData defaultViewData;
		/// <summary>
		/// Each view kind gets at most one data object. It is created on first request and reused
		/// for every later view of that kind.
		/// </summary>
		private RenderingCacheData printerViewData;

		/// <summary>
		/// Gets data for a default view.
		/// </summary>
		/// <param name="view">The view to use.</param>
		/// <returns>A <see cref="RenderingCacheData"/> instance.</returns>
		private RenderingCacheData GetDefaultViewData(ITextView view) {
			// EnsureValid runs on every lookup, not only on creation, so the shared object is
			// checked against whichever view asks.
			if (defaultViewData == null) defaultViewData = new RenderingCacheData();
			defaultViewData.EnsureValid(view);

			return defaultViewData;
		}

		/// <summary>
		/// Gets data for a printer view.
		/// </summary>
		/// <param name="view">The view to use.</param>
		/// <returns>A <see cref="RenderingCacheData"/> instance.</returns>
		private RenderingCacheData GetPrinterViewData(ITextView view) {
			if (printerViewData == null) printerViewData = new PrinterViewRenderingCacheData();
			printerViewData.EnsureValid(view);

			return printerViewData;
		}

		/// <summary>
		/// Invalidates the assets on all of the cached data.
		/// </summary>
		public void InvalidateAssets() {
			// The null checks skip kinds that were never requested, so nothing is created just to
			// be invalidated.
			if (defaultViewData != null) defaultViewData.InvalidateAssets();
			if (printerViewData != null) printerViewData.InvalidateAssets();
		}

		/// <summary>
		/// Invalidates the default text run properties on all of the cached data.
		/// </summary>
		public void InvalidateDefaultTextRunProperties() {
			if (defaultViewData != null) defaultViewData.InvalidateDefaultTextRunProperties();
			if (printerViewData != null) printerViewData.InvalidateDefaultTextRunProperties();
		}

		/// <summary>
		/// Invalidates the text run properties on all of the cached data.
		/// </summary>
		public void InvalidateTextRunProperties() {
			if (defaultViewData != null) defaultViewData.InvalidateTextRunProperties();
			if (printerViewData != null) printerViewData.InvalidateTextRunProperties();
		}

		/// <summary>
		/// Gets the <see cref="RenderingCacheData"/> for the specified view.
		/// </summary>
		public RenderingCacheData this[ITextView view] {
			get {
				if (view == null) throw new ArgumentNullException("view");
				// Any view that implements IPrinterView gets the printer data, with its smaller
				// default font. All other views share the default data.
				if (view is IPrinterView) return this.GetPrinterViewData(view);
				return this.GetDefaultViewData(view);
			}
		}
	}
}
