namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {

	using System;
	using System.Collections.Generic;
	using QuaneniaSoftware.Products.Text.LLParser;

	/// <summary>
	/// Represents a production in an EBNF expression.
	/// </summary>
	public sealed class EbnfProduction : EbnfQuantifiableTerm {

		private EbnfTerm patternExpression;
		private ITreeConstructionNode treeConstructor;

		/// <summary>
		/// Created eagerly so every production owns a default constructor, even when a custom one
		/// replaces it through the second constructor or the TreeConstructor setter.
		/// </summary>
		private DefaultTreeConstructionNode defaultTreeConstructor = new DefaultTreeConstructionNode();

		/// <summary>
		/// Initializes a new instance of the <see cref="EbnfProduction"/> class.
		/// </summary>
		/// <param name="patternExpression">The pattern expression.</param>
		/// <exception cref="ArgumentNullException"><paramref name="patternExpression"/> is a null reference (<see langword="Nothing" /> in Visual Basic) .</exception>
		public EbnfProduction(EbnfTerm patternExpression) {
			if (patternExpression == null)
				throw new ArgumentNullException("patternExpression");
			this.patternExpression = patternExpression;

			// The default constructor is the starting value; the overload below may replace it,
			// including with null.
			this.treeConstructor = this.defaultTreeConstructor;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EbnfProduction"/> class.
		/// </summary>
		/// <param name="patternExpression">The pattern expression.</param>
		/// <param name="treeConstructor">The tree constructor.</param>
		/// <exception cref="ArgumentNullException"><paramref name="patternExpression"/> is a null reference (<see langword="Nothing" /> in Visual Basic) .</exception>
		public EbnfProduction(EbnfTerm patternExpression, ITreeConstructionNode treeConstructor) : this(patternExpression) {
			// Runs after the chained constructor, so the null check on the pattern has already
			// happened and this value overrides the default.
			this.treeConstructor = treeConstructor;
		}

		/// <summary>
		/// Gets the child nodes of this node.
		/// </summary>
		internal override IEnumerable<IGrammarNode> Children {
			get {
				// The pattern is always yielded before the tree constructor, so walks visit the
				// matched expression first.
				if (this.patternExpression != null) yield return this.patternExpression;

				// Only tree constructors that are also grammar nodes take part in the walk; others
				// are left out of the children.
				IGrammarNode treeConstructorNode = this.treeConstructor as IGrammarNode;
				if (treeConstructorNode != null) yield return treeConstructorNode;
			}
		}

		/// <summary>
		/// Gets the default <see cref="DefaultTreeConstructionNode"/>.
		/// </summary>
		internal DefaultTreeConstructionNode DefaultTreeConstructor {
			get { return this.defaultTreeConstructor; }
		}

		/// <summary>
		/// Gets or sets whether this production is the root production (doesn't need to be in brackets when represented in EBNF).
		/// </summary>
		internal Boolean IsRoot { get; set; }

		/// <summary>
		/// Gets whether the term is scoped (has its own scope).
		/// </summary>
		/// <returns>
		/// <c>true</c> if the term is scoped; otherwise, <c>false</c>.
		/// </returns>
		internal override Boolean IsScope {
			get {
				// A production always opens its own scope, whatever its pattern is.
				return true;
			}
		}

		/// <summary>
		/// Gets or sets whether this production should be skipped when a parse tree is being constructed (tokens will be removed from the parent node's constructed tree).
		/// </summary>
		internal Boolean SkipForTreeConstruction { get; set; }

		/// <summary>
		/// Gets the type of the node.
		/// </summary>
		internal override GrammarNodeType Type {
			get {
				return GrammarNodeType.EbnfProduction;
			}
		}

		/// <summary>
		/// Gets or sets the callback that occurs when the parse completes.
		/// </summary>
		/// <returns>
		/// <c>this</c> (as if it were a fluent method call).
		/// </returns>
		public EbnfProduction OnComplete(ParserCallback callback) {
			// The fluent setters below return this production so calls can be chained, for example
			// term.OnInitialize(a).OnComplete(b).
			this.CompleteCallback = callback;
			return this;
		}

		/// <summary>
		/// Gets or sets the callback that occurs when there is a parse error in the node.
		/// </summary>
		/// <returns>
		/// <c>this</c> (as if it were a fluent method call).
		/// </returns>
		public EbnfProduction OnError(ParserErrorCallback callback) {
			this.ErrorCallback = callback;
			return this;
		}

		/// <summary>
		/// Gets or sets the callback that occurs when there is a parse error in the node.
		/// </summary>
		/// <returns>
		/// <c>this</c> (as if it were a fluent method call).
		/// </returns>
		public EbnfProduction OnErrorContinue() {
			// The continue, ignore and no-report variants each replace any error callback set
			// earlier; only the last call takes effect.
			this.ErrorCallback = new ParserErrorCallback(EbnfTerm.OnErrorContinueCallback);
			return this;
		}

		/// <summary>
		/// Gets or sets the callback that occurs when there is a parse error in the node.
		/// </summary>
		/// <returns>
		/// <c>this</c> (as if it were a fluent method call).
		/// </returns>
		public EbnfProduction OnErrorIgnore() {
			this.ErrorCallback = new ParserErrorCallback(EbnfTerm.OnErrorIgnoreCallback);
			return this;
		}

		/// <summary>
		/// Gets or sets the callback that occurs when there is a parse error in the node.
		/// </summary>
		/// <returns>
		/// <c>this</c> (as if it were a fluent method call).
		/// </returns>
		public EbnfProduction OnErrorNoReport() {
			this.ErrorCallback = new ParserErrorCallback(EbnfTerm.OnErrorNoReportCallback);
			return this;
		}

		/// <summary>
		/// Gets or sets the callback that occurs when the parse starts.
		/// </summary>
		/// <returns>
		/// <c>this</c> (as if it were a fluent method call).
		/// </returns>
		public EbnfProduction OnInitialize(ParserCallback callback) {
			this.InitializeCallback = callback;
			return this;
		}

		/// <summary>
		/// Gets or sets the callback that occurs when the node is successfully parsed.
		/// </summary>
		/// <returns>
		/// <c>this</c> (as if it were a fluent method call).
		/// </returns>
		public EbnfProduction OnSuccess(ParserCallback callback) {
			this.SuccessCallback = callback;
			return this;
		}

		/// <summary>
		/// Gets or sets the pattern expression.
		/// </summary>
		/// <value>The pattern expression.</value>
		public EbnfTerm PatternExpression {
			get { return this.patternExpression; }
			set {
				// Pattern, tree constructor and other node properties are frozen once compiled;
				// setting them afterwards throws InvalidOperationException.
				if (this.IsCompiled)
					throw new InvalidOperationException(SR.GetString(SRName.ExGrammarNodeCannotSetPropertyWhenCompiled));

				this.patternExpression = value;
			}
		}

		/// <summary>
		/// Gets a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override String ToString() {
			// Uses the default constructor's key even when a custom tree constructor is set, so
			// the text can name a key the custom one doesn't use.
			return "Production" + ((!String.IsNullOrEmpty(this.defaultTreeConstructor.Key)) ? " for NonTerminal '" + this.defaultTreeConstructor.Key + "'" : String.Empty);
		}

		/// <summary>
		/// Gets or sets the tree constructor.
		/// </summary>
		/// <value>The function to use when constructing a parse tree.</value>
		public ITreeConstructionNode TreeConstructor {
			get { return this.treeConstructor; }
			set {
				if (this.IsCompiled)
					throw new InvalidOperationException(SR.GetString(SRName.ExGrammarNodeCannotSetPropertyWhenCompiled));

				this.treeConstructor = value;
			}
		}

		/// <summary>
		/// Converts the term to an <see cref="EbnfProduction"/>.
		/// </summary>
		/// <returns>An <see cref="EbnfProduction"/>.</returns>
		public override EbnfProduction ToProduction() {
			// A production is already a production, so it returns itself rather than wrapping
			// itself in another one.
			return this;
		}

		/// <summary>
		/// Returns the <see cref="EbnfProduction"/> for the specified <see cref="EbnfAlternation"/>.
		/// </summary>
		/// <returns>
		/// The <see cref="EbnfProduction"/> for the specified <see cref="EbnfAlternation"/>; otherwise, <c>null</c>.
		/// </returns>
		public static implicit operator EbnfProduction(EbnfAlternation term) {
			// These conversions let any term be used where a production is expected; a null term
			// maps to null rather than throwing.
			return ((term != null) ? term.ToProduction() : null);
		}

		/// <summary>
		/// Returns the <see cref="EbnfProduction"/> for the specified <see cref="EbnfConcatenation"/>.
		/// </summary>
		/// <returns>
		/// The <see cref="EbnfProduction"/> for the specified <see cref="EbnfConcatenation"/>; otherwise, <c>null</c>.
		/// </returns>
		public static implicit operator EbnfProduction(EbnfConcatenation term) {
			return ((term != null) ? term.ToProduction() : null);
		}

		/// <summary>
		/// Returns the <see cref="EbnfProduction"/> for the specified <see cref="EbnfNonTerminal"/>.
		/// </summary>
		/// <returns>
		/// The <see cref="EbnfProduction"/> for the specified <see cref="EbnfNonTerminal"/>; otherwise, <c>null</c>.
		/// </returns>
		public static implicit operator EbnfProduction(EbnfNonTerminal term) {
			return ((term != null) ? term.ToProduction() : null);
		}

		/// <summary>
		/// Returns the <see cref="EbnfProduction"/> for the specified <see cref="EbnfQuantifier"/>.
		/// </summary>
		/// <returns>
		/// The <see cref="EbnfProduction"/> for the specified <see cref="EbnfQuantifier"/>; otherwise, <c>null</c>.
		/// </returns>
		public static implicit operator EbnfProduction(EbnfQuantifier term) {
			return ((term != null) ? term.ToProduction() : null);
		}

		/// <summary>
		/// Returns the <see cref="EbnfProduction"/> for the specified <see cref="EbnfTerminal"/>.
		/// </summary>
		/// <returns>
		/// The <see cref="EbnfProduction"/> for the specified <see cref="EbnfTerminal"/>; otherwise, <c>null</c>.
		/// </returns>
		public static implicit operator EbnfProduction(EbnfTerminal term) {
			return ((term != null) ? term.ToProduction() : null);
		}

		/// <summary>
		/// Merges productions in an alternation term.
		/// </summary>
		/// <returns>
		/// <c>left</c> after merging in <c>right</c>.
		/// </returns>
		public static EbnfAlternation operator |(EbnfProduction left, EbnfProduction right) {
			// Each side counts as an alternation only when its pattern is one, so chained a | b |
			// c keeps growing a single flat alternation.
			EbnfAlternation leftAlternation = (left != null) ? left.PatternExpression as EbnfAlternation : null;
			EbnfAlternation rightAlternation = (right != null) ? right.PatternExpression as EbnfAlternation : null;

			// The left alternation is changed in place and returned, so the left production's
			// pattern gains the new branches as well.
			if ((leftAlternation != null) && (leftAlternation.Productions != null)) {
				if (rightAlternation != null) {
					// Null entries from the right alternation are skipped while merging.
					if (rightAlternation.Productions != null)
						foreach (EbnfProduction production in rightAlternation.Productions)
							if (production != null)
								leftAlternation.Productions.Add(production);
				}
				else {
					leftAlternation.Productions.Add(right);
				}

				return leftAlternation;
			}
			else if ((rightAlternation != null) && (rightAlternation.Productions != null)) {
				// The left operand is inserted before the existing branches, keeping the written
				// order.
				rightAlternation.Productions.Insert(0, left);

				return rightAlternation;
			}

			// Neither side is an alternation, so a new two-branch alternation is built; null
			// operands are passed through unchecked.
			return new EbnfAlternation(new EbnfProduction[] { left, right });
		}

	}

}
