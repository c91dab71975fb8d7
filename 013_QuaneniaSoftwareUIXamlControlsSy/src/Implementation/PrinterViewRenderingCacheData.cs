namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {
	/// <summary>
	/// Represents a data object that caches rendering data for particular views.
	/// </summary>
	internal class PrinterViewRenderingCacheData : RenderingCacheData {

		/// <summary>
		/// Gets the default font size.
		/// </summary>
		/// <value>The default font size.</value>
		protected override double DefaultPlainTextFontSize {
			// Printed text uses 80% of the base default size, so a base of 10 gives 8. The value
			// is not rounded.
			get { return base.DefaultPlainTextFontSize * 0.8; }
		}

		/// <summary>
		/// Ensures the cached data is valid.
		/// </summary>
		/// <param name="view">The view.</param>
		public override void EnsureValid(ITextView view) {
			this.EnsureValidCore(view, false);
		}
	}
}
