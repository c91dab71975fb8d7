using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins {

	/// <summary>
	/// Provides a collection of <see cref="IPrinterViewMarginFactory"/> objects.
	/// </summary>
	public interface IPrinterViewMarginFactoryCollection : IList<IPrinterViewMarginFactory> {
	}

}
