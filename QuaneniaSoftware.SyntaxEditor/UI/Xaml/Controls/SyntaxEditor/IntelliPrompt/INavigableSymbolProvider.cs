using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Represents a provider of navigable symbols.
	/// </summary>
	public interface INavigableSymbolProvider {

		/// <summary>
		/// Returns the symbols for the specified context and offset.
		/// </summary>
		/// <param name="context">The request context.</param>
		/// <param name="snapshotOffset">The offset.</param>
		/// <param name="parentSymbol">The parent symbol, if any.</param>
		/// <returns>An <see cref="INavigableSymbolSet"/>.</returns>
		INavigableSymbolSet GetSymbols(INavigableRequestContext context, TextSnapshotOffset snapshotOffset, INavigableSymbol parentSymbol);

	}

}
