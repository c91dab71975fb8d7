using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	/// <summary>
	/// Represents a parsing notation term indicating an alternation of productions.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Ebnf")]
	public sealed class EbnfAlternation : EbnfQuantifiableTerm {

		// Fields
		private EbnfProductionCollection productions = new EbnfProductionCollection();

		/// <summary>
		/// Initializes a new instance of the <see cref="EbnfAlternation"/> class.
		/// </summary>
		public EbnfAlternation(params EbnfProduction[] productions) {
			// A null params array gives an empty alternation, while null entries inside the array
			// are kept.
			if (productions != null) {
				foreach (EbnfProduction production in productions)
					this.productions.Add(production);
			}
		}

		/// <summary>
		/// Gets the collection of immediate children.
		/// </summary>
		internal override IEnumerable<IGrammarNode> Children {
			get {
				// Yields the productions in their stored order, which the merge order of the |
				// operator decides.
				if (this.productions != null) {
					foreach (EbnfProduction production in productions)
						yield return production;
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether the node defines a lexical scope.
		/// </summary>
		/// <value>
		/// true if the node defines a lexical scope; otherwise, false.
		/// </value>
		internal override bool IsScope { get { return true; } }

		/// <summary>
		/// Called when the host grammar changes.
		/// </summary>
		internal override void OnGrammarChanged() {
			base.OnGrammarChanged();

			// Passes the compiled state on to the production collection so it follows the
			// grammar's read-only rule.
			if (this.productions != null)
				this.productions.IsCompiled = this.Grammar != null;
		}

		/// <summary>
		/// Gets the type of the node.
		/// </summary>
		internal override GrammarNodeType Type { get { return GrammarNodeType.EbnfAlternation; } }

		/// <summary>
		/// Gets a list of the productions.
		/// </summary>
		public IList<EbnfProduction> Productions { get { return this.productions; } }

		/// <summary>
		/// Returns a String that represents the current object.
		/// </summary>
		/// <returns>
		/// A String that represents the current object.
		/// </returns>
		public override string ToString() {
			return "Alternation (" + this.productions.Count + " productions)";
		}
	}
}
