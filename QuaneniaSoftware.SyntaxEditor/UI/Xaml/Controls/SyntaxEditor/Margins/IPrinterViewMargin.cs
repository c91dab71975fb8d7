using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins {

	/// <summary>
	/// Represents a margin for a printer view.
	/// </summary>
	public interface IPrinterViewMargin : ITextViewMargin, IOrderable, IKeyedObject {

		/// <summary>
		/// Gets the margin placement.
		/// </summary>
		/// <value>One of the <see cref="PrinterViewMarginPlacement"/> enumeration values.</value>
		PrinterViewMarginPlacement Placement { get; }

	}

}
