using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using QuaneniaSoftware.Products.Text.LLParser;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	/// <summary>
	/// Represents a parsing notation term indicating a concatination of terms.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Ebnf")]
	public sealed class EbnfConcatenation : EbnfQuantifiableTerm {

		// Private fields
		private EbnfTermCollection terms = new EbnfTermCollection();

		/// <summary>
		/// Initializes a new instance of the <see cref="EbnfConcatenation"/> class.
		/// </summary>
		/// <param name="terms">The terms.</param>
		public EbnfConcatenation(params EbnfTerm[] terms) {
			// A null array gives an empty concatenation, while null entries inside it are kept.
			if (terms != null) {
				foreach (EbnfTerm term in terms)
					this.terms.Add(term);
			}
		}

		// Internal Methods

		/// <summary>
		/// Gets the collection of immediate children.
		/// </summary>
		internal override IEnumerable<IGrammarNode> Children {
			get {
				if (this.terms != null) {
					foreach (EbnfTerm term in terms)
						yield return term;
				}
			}
		}

		/// <summary>
		/// Called when the host grammar changes.
		/// </summary>
		internal override void OnGrammarChanged() {
			base.OnGrammarChanged();
			// Locks or unlocks the term list along with this term's compiled state.
			if (this.terms != null)
				this.terms.IsCompiled = this.Grammar != null;
		}

		/// <summary>
		/// Gets the type of the node.
		/// </summary>
		internal override GrammarNodeType Type { get { return GrammarNodeType.EbnfConcatenation; } }

		// Public Properties

		/// <summary>
		/// Gets or sets the label for a parser matching a concatenation.
		/// </summary>
		/// <value>The concatenation label.</value>
		/// <exception cref="NotSupportedException">Label has no meaning or has no effect when applied to EbnfConcatenation, and will always throw this exception type as a reminder.</exception>
		/// <remarks>Concatenations cannot have labels.</remarks>
		public override string Label {
			get { return base.Label; }
			// Always throws, even before compiling; the getter still returns the base value, which
			// stays null.
			set { throw new NotSupportedException(SR.GetString(SRName.ExEbnfConcatenationLabelNotSupported)); }
		}

		/// <summary>
		/// Gets a list of the terms.
		/// </summary>
		public IList<EbnfTerm> Terms { get { return this.terms; } }

		/// <summary>
		/// Returns a String that represents the current object.
		/// </summary>
		/// <returns>
		/// A String that represents the current object.
		/// </returns>
		public override string ToString() {
			return "Concatination (" + this.terms.Count + " terms)";
		}
	}
}
