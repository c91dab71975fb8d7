using System;
using System.Text;
using QuaneniaSoftware.Products.Text.LLParser;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	/// <summary>
	/// Represents a terminal token in a <see cref="Grammar"/>.
	/// </summary>
	public class Terminal : Symbol {
		/// <summary>
		/// Nullable, so a terminal can exist before its token ID is known; the two-argument
		/// constructor accepts null.
		/// </summary>
		private int? id;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Terminal"/> class.
		/// </summary>
		/// <param name="id">The lexer token ID that represents the terminal.</param>
		public Terminal(int id) : this(id, null) {}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Terminal"/> class.
		/// </summary>
		/// <param name="id">The lexer token ID that represents the terminal.</param>
		/// <param name="key">The unique key of the grammar node.</param>
		public Terminal(int? id, string key) : base(key) {
			this.id = id;
		}

		/// <summary>
		/// Gets the <see cref="GrammarNodeType"/> of the grammar node.
		/// </summary>
		/// <value>The <see cref="GrammarNodeType"/> of the element.</value>
		internal override GrammarNodeType Type {
			get { return GrammarNodeType.Terminal; }
		}
		
		/// <summary>
		/// Gets or sets the ID of the lexer token that represents the terminal in a <see cref="Grammar"/>.
		/// </summary>
		/// <value>The ID of the lexer token that represents the terminal in a <see cref="Grammar"/>.</value>
		public int? Id {
			get { return this.id; }
			set {
				// IsCompiled comes from the base class. Once it is set, the ID is frozen, because
				// compiled data may depend on it.
				if (this.IsCompiled)
					throw new InvalidOperationException(SR.GetString(SRName.ExGrammarNodeCannotSetPropertyWhenCompiled));

				this.id = value;
			}
		}
		
		/// <summary>
		/// Converts the terminal value to an <see cref="EbnfSymbol"/> value that can be used as an EBNF term.
		/// </summary>
		/// <param name="label">The label of the <see cref="EbnfSymbol"/>.</param>
		/// <returns>The <see cref="EbnfSymbol"/> instance.</returns>
		public override EbnfSymbol ToTerm(string label) {
			// Each call creates a new term, so different labels on the same terminal do not affect
			// each other.
			return new EbnfTerminal(this) { Label = label };
		}
	}
}
