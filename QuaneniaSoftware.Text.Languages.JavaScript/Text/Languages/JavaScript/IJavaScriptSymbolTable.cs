using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.JavaScript {
	/// <summary>
	/// Represents a symbol table for a JavaScript document.
	/// </summary>
	public interface IJavaScriptSymbolTable {

		/// <summary>
		/// Gets a collection that contains all symbols in the table. This property is read-only.
		/// </summary>
		IEnumerable<IJavaScriptSymbol> Symbols {
			// Enumerates every symbol; callers cannot add or remove symbols through it.
			get;
		}

	}
}
