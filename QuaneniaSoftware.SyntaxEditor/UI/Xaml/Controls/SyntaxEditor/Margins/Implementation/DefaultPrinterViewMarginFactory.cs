namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.Implementation {
	
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives;

	///////////////////////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// A factory that creates the default set of <see cref="IPrinterViewMargin"/> instances for a <see cref="PrinterView"/>.
	/// </summary>
	public class DefaultPrinterViewMarginFactory : IPrinterViewMarginFactory {

		#region IPrinterViewMarginFactory Members

		/// <summary>
		/// Creates <see cref="IPrinterViewMargin"/> instances for a specific <see cref="IPrinterView"/> instance.
		/// </summary>
		/// <param name="view">The <see cref="IPrinterView"/> being created.</param>
		/// <returns>An <see cref="IPrinterViewMarginCollection"/> representing the individual margins created.</returns>
		public virtual IPrinterViewMarginCollection CreateMargins(IPrinterView view) {
			// Each call builds new margins for the given printer view, added in this order. The
			// method is virtual, so a subclass can supply a different set.
			IPrinterViewMarginCollection result = new PrinterViewMarginCollection();
			result.Add(new PrinterDocumentTitleMargin(view));
			result.Add(new PrinterLineNumberMargin(view));
			result.Add(new PrinterPageNumberMargin(view));
			result.Add(new PrinterWordWrapGlyphMargin(view));
			return result;
		}

		#endregion

	}

}
