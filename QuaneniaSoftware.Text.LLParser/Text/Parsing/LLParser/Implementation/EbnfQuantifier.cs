namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {

	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using QuaneniaSoftware.Products.Text.LLParser;

	/// <summary>
	/// Represents a quantifier in an EBNF expression.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ebnf")]
	public sealed class EbnfQuantifier : EbnfTerm {

		private EbnfQuantifiableTerm child;
		/// <summary>
		/// Defaults of 1 and 1 mean exactly once; the constructor overwrites both through the
		/// checking setters.
		/// </summary>
		private Int32? maximum = 1;
		private Int32 minimum = 1;

		/// <summary>
		/// Initializes a new instance of the <see cref="EbnfQuantifier"/> class.
		/// </summary>
		/// <param name="child">The child <see cref="EbnfTerm"/>.</param>
		/// <param name="minimum">The minimum number of times the child <see cref="EbnfTerm"/> can repeat.  Can be <c>0</c>, <c>1</c>, or more.</param>
		/// <param name="maximum">The maximum number of times the child <see cref="EbnfTerm"/> can repeat.  Must be greater than zero and greater than or equal to <paramref name="minimum"/>.  Can be <c>null</c> for no maximum.</param>
		public EbnfQuantifier(EbnfQuantifiableTerm child, Int32 minimum, Int32? maximum) {
			this.child = child;
			// Minimum is set before Maximum, and neither setter compares the two, so a maximum
			// below the minimum is left for grammar validation to reject.
			this.Minimum = minimum;
			this.Maximum = maximum;
		}

		/// <summary>
		/// Gets the child nodes of this node.
		/// </summary>
		internal override IEnumerable<IGrammarNode> Children {
			get {
				if (this.child != null) yield return this.child;
			}
		}

		/// <summary>
		/// Gets whether the term is scoped (has its own scope).
		/// </summary>
		/// <returns>
		/// <c>true</c> if the term is scoped; otherwise, <c>false</c>.
		/// </returns>
		internal override Boolean IsScope {
			get {
				// Only a repetition that can match more than once opens a scope; for example ?,
				// {0,1} and {1,1} do not, while *, + and {0,3} do.
				return ((!this.maximum.HasValue) || (this.maximum.Value > 1));
			}
		}

		/// <summary>
		/// Gets the type of the node.
		/// </summary>
		internal override GrammarNodeType Type {
			get {
				return GrammarNodeType.EbnfQuantifier;
			}
		}

		/// <summary>
		/// Gets or sets the child of the <see cref="EbnfQuantifier"/> to apply the quantifier to.
		/// </summary>
		/// <value>The child of the <see cref="EbnfQuantifier"/> to apply the quantifier to.</value>
		public EbnfQuantifiableTerm Child {
			get { return this.child; }
			set {
				if (this.IsCompiled)
					throw new InvalidOperationException(SR.GetString(SRName.ExGrammarNodeCannotSetPropertyWhenCompiled));

				this.child = value;
			}
		}

		/// <summary>
		/// Gets or sets the maximum repeat count allowed.
		/// </summary>
		/// <value>The maximum repeat count allowed.</value>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="value"/> is less than one or is either <see cref="Double.NaN"/> or <see cref="Double.NegativeInfinity"/>.</exception>
		public Int32? Maximum {
			get { return this.maximum; }
			set {
				if (this.IsCompiled)
					throw new InvalidOperationException(SR.GetString(SRName.ExGrammarNodeCannotSetPropertyWhenCompiled));
				
				// Null means no upper bound; any present value must be at least 1.
				if (value.HasValue && ((value.Value < 1) || Double.IsInfinity(value.Value) || Double.IsNaN(value.Value)))
					throw new ArgumentOutOfRangeException("value");

				this.maximum = value;
			}
		}

		/// <summary>
		/// Gets or sets the minimum repeat count allowed.
		/// </summary>
		/// <value>The minimum repeat count allowed.</value>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="value"/> is less than zero or is either <see cref="Double.NaN"/> or <see cref="Double.NegativeInfinity"/>.</exception>
		public Int32 Minimum {
			get { return this.minimum; }
			set {
				if (this.IsCompiled)
					throw new InvalidOperationException(SR.GetString(SRName.ExGrammarNodeCannotSetPropertyWhenCompiled));
				
				// Zero is allowed, so a term can be optional; negative values throw.
				if ((value < 0) || Double.IsInfinity(value) || Double.IsNaN(value))
					throw new ArgumentOutOfRangeException("value");

				this.minimum = value;
			}
		}

		/// <summary>
		/// Sets the label for the specified term.
		/// </summary>
		/// <param name="newLabel">The new label.</param>
		/// <returns>The term, which allows this method to be called to fluently chain label definition and term creation.</returns>
		public override EbnfTerm SetLabel(String newLabel) {
			// For an optional term (the ? form) the label goes on the child rather than on the
			// quantifier; any other repetition keeps its own label.
			if ((this.minimum == 0) && (this.maximum == 1) && (this.child != null)) {
				this.child.SetLabel(newLabel);
			}
			else base.Label = newLabel;
			return this;
		}

		/// <summary>
		/// Gets a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override String ToString() {
			// Example: minimum 0 with no maximum prints "Quantifier '*'"; forms with no suffix
			// print empty quotes.
			return "Quantifier '" + EbnfRepresentation.GetEbnfRangeSuffix(this) + "'";
		}

	}

}
