namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins {

	/// <summary>
	/// Represents a class that creates <see cref="IPrinterViewMargin"/> instances for printer views.
	/// </summary>
	public interface IPrinterViewMarginFactory {

		/// <summary>
		/// Creates the margins required for a specific printer view.
		/// </summary>
		/// <param name="view">The <see cref="IPrinterView"/>.</param>
		/// <returns>A <see cref="IPrinterViewMarginCollection"/>.</returns>
		IPrinterViewMarginCollection CreateMargins(IPrinterView view);

	}

}
