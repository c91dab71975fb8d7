namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {

	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using QuaneniaSoftware.Products.Text.LLParser;

	/// <summary>
	/// Represents a reference to a NonTerminal in an EBNF expression.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ebnf")]
	[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonTerminal")]
	public sealed class EbnfNonTerminal : EbnfSymbol {

		/// <summary>
		/// Null is allowed here; every member below checks for it rather than assuming a reference
		/// is set.
		/// </summary>
		private NonTerminal nonTerminal;

		/// <summary>
		/// Initializes a new instance of the <see cref="EbnfNonTerminal"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "nonTerminal")]
		public EbnfNonTerminal(NonTerminal nonTerminal) {
			this.nonTerminal = nonTerminal;
		}

		/// <summary>
		/// Gets a value indicating if this node can report errors.
		/// </summary>
		internal override Boolean CanReportErrors {
			get {
				// A reference with no target, or whose target has no error alias, is treated as
				// unable to report errors.
				return ((this.nonTerminal != null) && (!String.IsNullOrEmpty(this.nonTerminal.ErrorAlias)));
			}
		}

		/// <summary>
		/// Gets the child nodes of this node.
		/// </summary>
		internal override IEnumerable<IGrammarNode> Children {
			get {
				// Yields nothing for an unset reference, so tree walks see zero children instead
				// of a null entry.
				if (this.nonTerminal != null) yield return this.nonTerminal;
			}
		}

		/// <summary>
		/// Gets the <see cref="Symbol"/> represented by the term.
		/// </summary>
		internal override Symbol Symbol {
			get {
				return this.nonTerminal;
			}
		}

		/// <summary>
		/// Gets the type of the node.
		/// </summary>
		internal override GrammarNodeType Type {
			get {
				return GrammarNodeType.EbnfNonTerminal;
			}
		}

		/// <summary>
		/// Gets or sets the associated <see cref="NonTerminal"/>.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonTerminal")]
		public NonTerminal NonTerminal {
			get { return this.nonTerminal; }
			set {
				// The target is frozen once the grammar is compiled; changing it afterwards
				// throws.
				if (this.IsCompiled)
					throw new InvalidOperationException(SR.GetString(SRName.ExGrammarNodeCannotSetPropertyWhenCompiled));

				this.nonTerminal = value;
			}
		}

		/// <summary>
		/// Gets a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override String ToString() {
			// Example: a target keyed "Expr" gives "NonTerminal 'Expr'"; an unset reference gives
			// just "NonTerminal".
			return "NonTerminal" + ((this.nonTerminal != null) ? " '" + this.nonTerminal.Key + "'" : String.Empty);
		}

	}

}
