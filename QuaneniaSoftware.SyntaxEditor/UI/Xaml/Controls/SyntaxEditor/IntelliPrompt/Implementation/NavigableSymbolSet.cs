using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {

	/// <summary>
	/// Represents a set of navigable symbols returned by a provider.
	/// </summary>
	public class NavigableSymbolSet : INavigableSymbolSet {

		private List<INavigableSymbol> symbols;

		/// <summary>
		/// Initializes a new instance of the <see cref="NavigableSymbolSet"/> class with no symbols.
		/// </summary>
		public NavigableSymbolSet() : this(null) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="NavigableSymbolSet"/> class.
		/// </summary>
		/// <param name="symbols">The symbols of the set; <see langword="null"/> means none.</param>
		public NavigableSymbolSet(IEnumerable<INavigableSymbol> symbols) {
			this.symbols = (symbols != null ? new List<INavigableSymbol>(symbols) : new List<INavigableSymbol>());
		}

		/// <summary>
		/// Gets or sets whether the set holds only part of the symbols, because the document could not be fully examined.
		/// </summary>
		public bool IsPartial { get; set; }

		/// <summary>
		/// Gets the symbols of the set.
		/// </summary>
		public IEnumerable<INavigableSymbol> Symbols {
			get {
				return this.symbols;
			}
		}

	}

}
