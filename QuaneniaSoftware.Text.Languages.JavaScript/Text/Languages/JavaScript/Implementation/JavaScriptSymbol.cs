namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation {
	/// <summary>
	/// Represents a symbol in a JavaScript symbol table.
	/// </summary>
	public class JavaScriptSymbol : IJavaScriptSymbol {

		private string name;
		private int usageCount;

		/// <summary>
		/// Initializes a new instance of the <see cref="JavaScriptSymbol"/> class for its first use.
		/// </summary>
		/// <param name="name">The name of the symbol.</param>
		public JavaScriptSymbol(string name) {
			this.name = name;
			this.usageCount = 1;
		}

		/// <summary>
		/// Gets the name of the symbol.
		/// </summary>
		public string Name {
			get { return this.name; }
		}

		/// <summary>
		/// Gets or sets the number of times the symbol is used in the document.
		/// </summary>
		public int UsageCount {
			get { return this.usageCount; }
			set { this.usageCount = value; }
		}
	}
}
