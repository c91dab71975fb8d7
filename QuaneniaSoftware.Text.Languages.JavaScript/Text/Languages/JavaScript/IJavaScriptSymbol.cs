namespace QuaneniaSoftware.Text.Languages.JavaScript {
	/// <summary>
	/// Represents a symbol in a JavaScript symbol table.
	/// </summary>
	public interface IJavaScriptSymbol {

		/// <summary>
		/// Gets the name of the symbol.
		/// </summary>
		string Name {
			// Used as the symbol's identity in the table.
			get;
		}

		/// <summary>
		/// Gets or sets the number of times the symbol is used in the document.
		/// </summary>
		int UsageCount {
			// Callers may change this value, so it can differ from the actual count in the
			// document.
			get;
			set;
		}

	}
}
