using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins {

	/// <summary>
	/// Provides a collection of <see cref="IPrinterViewMargin"/> objects, indexed by key.
	/// </summary>
	public interface IPrinterViewMarginCollection : IKeyedObservableCollection<IPrinterViewMargin> {
	}

}
