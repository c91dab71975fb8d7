using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Represents a set of navigable symbols.
	/// </summary>
	public interface INavigableSymbolSet {

		/// <summary>
		/// Gets a value indicating whether the set is partial.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the set is partial; otherwise, <see langword="false"/>.
		/// </value>
		bool IsPartial { get; }

		/// <summary>
		/// Gets the symbols in the set.
		/// </summary>
		/// <value>The symbols in the set.</value>
		IEnumerable<INavigableSymbol> Symbols { get; }

	}

}
