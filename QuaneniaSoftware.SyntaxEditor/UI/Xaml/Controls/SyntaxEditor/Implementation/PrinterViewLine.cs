using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {

	/// <summary>
	/// Represents a line of a printed page; every line of a page is wholly on it.
	/// </summary>
	internal class PrinterViewLine : TextViewLine, IPrinterViewLine {

		/// <summary>
		/// Initializes a new instance of the <see cref="PrinterViewLine"/> class.
		/// </summary>
		/// <param name="view">The <see cref="IPrinterView"/> the line is on.</param>
		/// <param name="layout">The layout of the line.</param>
		public PrinterViewLine(IPrinterView view, TextViewLineLayout layout) : base(view, layout) {}

		/// <summary>
		/// Gets the view the line is on.
		/// </summary>
		/// <value>The <see cref="ITextView"/>.</value>
		public ITextView View {
			get { return this.ViewCore; }
		}

		/// <summary>
		/// Gets the visibility of the line, which is always fully visible on its page.
		/// </summary>
		/// <value><see cref="TextViewLineVisibility.FullyVisible"/>.</value>
		public override TextViewLineVisibility Visibility {
			get { return TextViewLineVisibility.FullyVisible; }
		}

	}

}
