namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides a view line of a printed page.
	/// </summary>
	public interface IPrinterViewLine : ITextViewLine {

		/// <summary>
		/// Gets the view that owns the line.
		/// </summary>
		ITextView View { get; }

	}

}
