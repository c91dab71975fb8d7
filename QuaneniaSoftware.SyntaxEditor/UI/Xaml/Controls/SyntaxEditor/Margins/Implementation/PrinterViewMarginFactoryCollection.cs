namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.Implementation {
	using System.Collections.ObjectModel;

	///////////////////////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Represents a collection of <see cref="IPrinterViewMarginFactory"/> instances.
	/// </summary>
	public class PrinterViewMarginFactoryCollection : ObservableCollection<IPrinterViewMarginFactory>, IPrinterViewMarginFactoryCollection {
	}

}
