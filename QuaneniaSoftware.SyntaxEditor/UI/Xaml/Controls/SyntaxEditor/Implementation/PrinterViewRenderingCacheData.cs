using QuaneniaSoftware.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {
	/// <summary>
	/// Stores data used by a printer text view.
	/// </summary>
	internal class PrinterViewRenderingCacheData : RenderingCacheData {

		/// <summary>
		/// Gets a default value for the PlainTextFontSize dependency property.
		/// </summary>
		/// <value>A default value for the PlainTextFontSize dependency property.</value>
		protected override double DefaultPlainTextFontSize {
			// Printer views use 80% of the base default font size. For example, a base size of 15
			// gives 12 when printing.
			get { return base.DefaultPlainTextFontSize * .8; }
		}

		/// <summary>
		/// Ensures the validity of the cache.
		/// </summary>
		/// <param name="view">The parent view to which this cache belongs.</param>
		public override void EnsureValid(ITextView view) {
			// Runs the shared validation routine with false, so printer data never takes the path
			// that the base class selects for true.
			this.EnsureValidCore(view, false);
		}

	}
}
