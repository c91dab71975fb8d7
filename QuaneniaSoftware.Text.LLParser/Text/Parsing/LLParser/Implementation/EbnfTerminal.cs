namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using QuaneniaSoftware.Products.Text.LLParser;
	
	/// <summary>
	/// Represents an Ebnf terminal.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ebnf")]
	public sealed class EbnfTerminal : EbnfSymbol {
		/// <summary>
		/// A null terminal is allowed; Children then yields nothing and ToString falls back to the
		/// bare label.
		/// </summary>
		private Terminal terminal;

		/// <summary>
		/// Initializes a new instance of the <see cref="EbnfTerminal"/> class.
		/// </summary>
		public EbnfTerminal(Terminal terminal) : base() {
			this.terminal = terminal;
		}

		/// <summary>
		/// Gets a value indicating whether the <see cref="IGrammarNode"/> can report parser errors.
		/// </summary>
		/// <value>
		/// <c>true</c> if the node can report parser errors; otherwise, <c>false</c>.
		/// </value>
		internal override bool CanReportErrors {
			get {
				return true;
			}
		}

		/// <summary>
		/// Gets an enumerable list of the node's children.
		/// </summary>
		/// <value>An enumerable list of the node's children.</value>
		internal override IEnumerable<IGrammarNode> Children {
			get {
				// Skipping null keeps visitors from walking into a missing child.
				if (terminal != null) 
					yield return terminal;
			}
		}
		
		/// <summary>
		/// Gets the symbol for the <see cref="EbnfSymbol"/>.
		/// </summary>
		/// <value>The symbol.</value>
		internal override Symbol Symbol {
			get { return terminal; }
		}
		
		/// <summary>
		/// Gets the EBNF symbol's type.
		/// </summary>
		/// <value>The EBNF symbol's type.</value>
		internal override GrammarNodeType Type {
			get { return GrammarNodeType.EbnfTerminal; }
		}
		
		/// <summary>
		/// Gets or sets the terminal the symbol represents.
		/// </summary>
		/// <value>The terminal the symbol represents.</value>
		/// <exception cref="InvalidOperationException">
		///   <para>The property is set after the grammar has been compiled.</para>
		/// </exception>
		public Terminal Terminal {
			get { return this.terminal; }
			
			set {
				// Once compiled, the node's match condition and parser code depend on this
				// terminal, so swapping it would leave them stale.
				if (this.IsCompiled)
					throw new InvalidOperationException(SR.GetString(SRName.ExGrammarNodeCannotSetPropertyWhenCompiled));

				this.terminal = value;
			}
		}
		
		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>
		/// A string that represents the current object.
		/// </returns>
		public override string ToString() {
			if (terminal != null) {
				// The key is preferred over the id because it reads better in error messages; the
				// id is used only when the key is null or empty.
				if (!String.IsNullOrEmpty(terminal.Key)) return "Terminal '" + terminal.Key + "'";
				if (terminal.Id != null) return "Terminal (Id: " + terminal.Id.Value + ")";
			}
			// Reached when no terminal is set, or when it has neither a key nor an id.
			return "Terminal";
		}
	}
}
