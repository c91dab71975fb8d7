namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides a view that lays out one printed page of a document, with the printer margins around it.
	/// </summary>
	public interface IPrinterView : ITextView {

		/// <summary>
		/// Gets the number of the page the view shows, starting at 1.
		/// </summary>
		/// <value>The page number.</value>
		int PageNumber { get; }

		/// <summary>
		/// Gets the view lines that are on the page.
		/// </summary>
		/// <value>The <see cref="IPrinterViewLineCollection"/>.</value>
		new IPrinterViewLineCollection VisibleViewLines { get; }

	}

}
