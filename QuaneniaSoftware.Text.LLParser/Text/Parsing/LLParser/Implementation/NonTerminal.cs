using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Products.Text.LLParser;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {

	/// <summary>
	/// Represents a non-terminal symbol in a <see cref="Grammar"/>.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonTerminal")]
	public class NonTerminal : Symbol {
		// Fields
		private EbnfProduction production;

		/// <summary>
		/// Initializes a new instance of the <see cref="NonTerminal"/> class.
		/// </summary>
		public NonTerminal(string key) : base(key) {
			// Unlike the base class, a non-terminal requires a non-empty key, because that key
			// names the tree nodes built for it when the grammar is assigned; an empty string is
			// also reported as an ArgumentNullException.
			if (String.IsNullOrEmpty(key))
				throw new ArgumentNullException("key");
		}

		internal override IEnumerable<IGrammarNode> Children {
			get {
				// A non-terminal with no production assigned yields no children.
				if (this.production != null)
					yield return this.production;
			}
		}
		
		// Internal Methods

		internal override void OnGrammarChanged() {
			base.OnGrammarChanged();

			if (this.production != null) {
				// This setup runs only when the grammar reference changes, so a production
				// assigned afterwards does not get its root flag or tree keys.
				this.production.IsRoot = true;
				this.production.DefaultTreeConstructor.Key = this.Key;
				
				EbnfAlternation alternation = this.production.PatternExpression as EbnfAlternation;
				// When the production keeps its default tree constructor and its pattern is an
				// alternation, the wrapping node is skipped and each alternative's default node
				// takes this non-terminal's key instead. For example, with key "Expr" and pattern
				// A | B, the nodes built for A and B are each keyed "Expr".
				this.production.SkipForTreeConstruction = ((this.production.TreeConstructor == this.production.DefaultTreeConstructor) && (alternation != null));
				if (this.production.SkipForTreeConstruction)
					foreach (EbnfProduction pattern in alternation.Productions)
						pattern.DefaultTreeConstructor.Key = this.Key;
			}
		}

		// Public Properties

		/// <summary>
		/// Gets the <see cref="EbnfProduction"/> defining the pattern.
		/// </summary>
		/// <value>The <see cref="EbnfProduction"/> defining the pattern.</value>
		public EbnfProduction Production {
			get { return this.production; }
			set {
				if (this.IsCompiled)
					throw new InvalidOperationException(SR.GetString(SRName.ExGrammarNodeCannotSetPropertyWhenCompiled));
				this.production = value;
			}
		}

		/// <summary>
		/// Converts the symbol into a term.
		/// </summary>
		public override EbnfSymbol ToTerm(string label) {
			// A new EbnfNonTerminal is returned on every call; the label may be null, which is
			// what the parameterless ToTerm passes.
			return new EbnfNonTerminal(this) { Label = label };
		}
		
		/// <summary>
		/// Returns the type of this object in the tree.
		/// </summary>
		/// <value>
		/// A <see cref="GrammarNodeType"/> item.
		/// </value>
		internal override GrammarNodeType Type {
			get { return GrammarNodeType.NonTerminal; }
		}
	}
}
