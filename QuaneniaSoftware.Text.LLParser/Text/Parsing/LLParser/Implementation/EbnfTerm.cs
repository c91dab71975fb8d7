using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Products.Text.LLParser;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	/// <summary>
	/// Represents an abstract class for all notations.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Ebnf")]
	public abstract class EbnfTerm : IGrammarNode {
		/// <summary>
		/// A non-null grammar marks the term as compiled; every callback and label setter then
		/// throws.
		/// </summary>
		private Grammar grammar;
		private string label;
		private ParserCallback completeCallback;
		private ParserErrorCallback errorCallback;
		private ParserCallback initializeCallback;
		private ParserCallback successCallback;

		#region IGrammarNode Members

		IEnumerable<IGrammarNode> IGrammarNode.Children { 
			get { return this.Children; } 
		}

		QuaneniaSoftware.Text.TextPositionRange IGrammarNode.EbnfPositionRange { 
			get { return this.EbnfPositionRange; }
			set { this.EbnfPositionRange = value; }
		}

		Grammar IGrammarNode.Grammar { 
			get { return this.Grammar; }
			set { this.Grammar = value; }
		}

		bool IGrammarNode.IsReusable { 
			// Terms are never reported as reusable, so each instance stays a distinct node in the
			// grammar graph.
			get { return false; }
		}

		GrammarNodeType IGrammarNode.Type { 
			get { return this.Type; }
		}

		#endregion

		// Public methods

		/// <summary>
		/// Defines the completion callback that is called when a parser completes the associated production.
		/// </summary>
		/// <param name="callback">A <see cref="ParserCallback"/> to associate with the completion event.</param>
		/// <returns>This <see cref="EbnfTerm"/> for chaining methods together.</returns>
		/// <exception cref="InvalidOperationException">The associated grammar is compiled and is read-only.</exception>
		public EbnfTerm OnComplete(ParserCallback callback) {
			this.CompleteCallback = callback;
			return this;
		}

		/// <summary>
		/// Defines the error callback that is called when a parser has an error while attempting to match the notation.
		/// </summary>
		/// <param name="callback">A <see cref="ParserErrorCallback"/> to call when a parser encounters an error.</param>
		/// <returns>This <see cref="EbnfTerm"/> for chaining methods together.</returns>
		/// <exception cref="InvalidOperationException">The associated grammar is compiled and is read-only.</exception>
		public EbnfTerm OnError(ParserErrorCallback callback) {
			this.ErrorCallback = callback;
			return this;
		}

		/// <summary>
		/// Defines the error callback that continues parsing.
		/// </summary>
		/// <returns>This <see cref="EbnfTerm"/> for chaining methods together.</returns>
		/// <exception cref="InvalidOperationException">The associated grammar is compiled and is read-only.</exception>
		public EbnfTerm OnErrorContinue() {
			this.ErrorCallback = OnErrorContinueCallback;
			return this;
		}

		/// <summary>
		/// Defines the error callback that ignores errors.
		/// </summary>
		/// <returns>This <see cref="EbnfTerm"/> for chaining methods together.</returns>
		/// <exception cref="InvalidOperationException">The associated grammar is compiled and is read-only.</exception>
		public EbnfTerm OnErrorIgnore() {
			this.ErrorCallback = OnErrorIgnoreCallback;
			return this;
		}

		/// <summary>
		/// Defines the error callback that marks errors but does not report them.
		/// </summary>
		/// <returns>This <see cref="EbnfTerm"/> for chaining methods together.</returns>
		/// <exception cref="InvalidOperationException">The associated grammar is compiled and is read-only.</exception>
		public EbnfTerm OnErrorNoReport() {
			this.ErrorCallback = OnErrorNoReportCallback;
			return this;
		}

		/// <summary>
		/// Defines the initialization callback that is called when a parser starts to match the associated production.
		/// </summary>
		/// <param name="callback">A <see cref="ParserCallback"/> to associate with the initialization event.</param>
		/// <returns>This <see cref="EbnfTerm"/> for chaining methods together.</returns>
		/// <exception cref="InvalidOperationException">The associated grammar is compiled and is read-only.</exception>
		public EbnfTerm OnInitialize(ParserCallback callback) {
			this.InitializeCallback = callback;
			return this;
		}

		/// <summary>
		/// Defines the success callback that is called when a parser completes the associated production successfully.
		/// </summary>
		/// <param name="callback">A <see cref="ParserCallback"/> to associate with the success event.</param>
		/// <returns>This <see cref="EbnfTerm"/> for chaining methods together.</returns>
		/// <exception cref="InvalidOperationException">The associated grammar is compiled and is read-only.</exception>
		public EbnfTerm OnSuccess(ParserCallback callback) {
			this.SuccessCallback = callback;
			return this;
		}

		/// <summary>
		/// Sets the label for a parser matching the notation.
		/// </summary>
		/// <param name="newLabel">The label.</param>
		/// <returns>
		/// This <see cref="EbnfTerm"/> for chaining methods together.
		/// </returns>
		/// <exception cref="InvalidOperationException">The associated grammar is compiled and is read-only.</exception>
		public virtual EbnfTerm SetLabel(string newLabel) {
			this.Label = newLabel;
			return this;
		}

		/// <summary>
		/// Returns an EBNF-like string representing the associated grammar node and its children
		/// </summary>
		/// <returns>An EBNF representation for the instance.</returns>
		public string ToEbnfString() {
			return new EbnfRepresentation(this).ToString();
		}

		/// <summary>
		/// Returns an <see cref="EbnfProduction"/> for the current instance.
		/// </summary>
		/// <returns>An <see cref="EbnfProduction"/> for the current instance.</returns>
		public virtual EbnfProduction ToProduction() {
			return new EbnfProduction(this);
		}

		/// <summary>
		/// Called when the grammar has changed.
		/// </summary>
		internal virtual void OnGrammarChanged() { }

		// Internal methods

		/// <summary>
		/// An implementation of the error callback used by <see cref="OnErrorContinue"/> and set by <see cref="ErrorCallback"/>.
		/// </summary>
		/// <param name="state">An <see cref="IParserState"/> key/value pair collection used to store state during parsing.</param>
		/// <returns>An <see cref="IParserErrorResult"/> to control the action of a parser.</returns>
		/// <remarks>The parser that was currently trying to match this notation will backtrack or handle the error depending on whether or not it should backtrack.  Additionally, the parsing error will be reported to a parser error handler.</remarks>
		internal static IParserErrorResult OnErrorContinueCallback(IParserState state) {
			return ParserErrorResults.Continue;
		}

		/// <summary>
		/// An implementation of the error callback used by <see cref="OnErrorIgnore"/> and set by <see cref="ErrorCallback"/>.
		/// </summary>
		/// <param name="state">An <see cref="IParserState"/> key/value pair collection used to store state during parsing.</param>
		/// <returns>An <see cref="IParserErrorResult"/> to control the action of a parser.</returns>
		/// <remarks>The parser that was currently trying to match this notation will ignore the error, as if matching can continue, and no further errors will be reported.</remarks>
		internal static IParserErrorResult OnErrorIgnoreCallback(IParserState state) {
			return ParserErrorResults.Ignore;
		}

		/// <summary>
		/// An implementation of the error callback used by <see cref="OnErrorNoReport"/> and set by <see cref="ErrorCallback"/>.
		/// </summary>
		/// <param name="state">An <see cref="IParserState"/> key/value pair collection used to store state during parsing.</param>
		/// <returns>An <see cref="IParserErrorResult"/> to control the action of a parser.</returns>
		/// <remarks>The parser that was currently trying to match this notation will backtrack or handle the error depending on whether or not it should backtrack.  No error will be reported.</remarks>
		internal static IParserErrorResult OnErrorNoReportCallback(IParserState state) {
			return ParserErrorResults.NoReport;
		}

		// Public properties

		/// <summary>
		/// Gets or sets the delegate used to associate a completion reaction when a parser completes the associated production.
		/// </summary>
		/// <exception cref="InvalidOperationException">The associated grammar is compiled and is read-only.</exception>
		public ParserCallback CompleteCallback {
			get { return this.completeCallback; }
			set {
				// Once the term belongs to a grammar it is read-only, so this setter and the
				// fluent On... methods that call it throw InvalidOperationException.
				if (this.IsCompiled)
					throw new InvalidOperationException(SR.GetString(SRName.ExGrammarNodeCannotSetPropertyWhenCompiled));
				this.completeCallback = value;
			}
		}

		/// <summary>
		/// Gets or sets the delegate used to associate an error reaction when a parser has an error while attempting to match the notation.
		/// </summary>
		public ParserErrorCallback ErrorCallback {
			get { return this.errorCallback; }
			set {
				if (this.IsCompiled)
					throw new InvalidOperationException(SR.GetString(SRName.ExGrammarNodeCannotSetPropertyWhenCompiled));
				this.errorCallback = value;
			}
		}

		/// <summary>
		/// Gets or sets the delegate used to associate an initialize reaction when a parser starts to match the associated production.
		/// </summary>
		public ParserCallback InitializeCallback {
			get { return this.initializeCallback; }
			set {
				if (this.IsCompiled)
					throw new InvalidOperationException(SR.GetString(SRName.ExGrammarNodeCannotSetPropertyWhenCompiled));
				this.initializeCallback = value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the grammar is read-only.
		/// </summary>
		/// <value>
		/// true if the grammar is compiled; otherwise, false.
		/// </value>
		public bool IsCompiled { get { return this.grammar != null; } }

		/// <summary>
		/// Gets or sets the label for a <see cref="ParserMatchNode"/> that matches the notation.
		/// </summary>
		public virtual string Label {
			get { return this.label; }
			set {
				if (this.IsCompiled)
					throw new InvalidOperationException(SR.GetString(SRName.ExGrammarNodeCannotSetPropertyWhenCompiled));
				this.label = value;
			}
		}

		/// <summary>
		/// Gets a <see cref="IMatchCondition"/> associated with the notation that must succeed before this notation is matched.
		/// </summary>
		public IMatchCondition MatchCondition { get { return this.MatchConditionCore; } }

		/// <summary>
		/// Gets or sets the delegate used to associate an success reaction when a parser completes the associated production successfully.
		/// </summary>
		public ParserCallback SuccessCallback {
			get { return this.successCallback; }
			set {
				if (this.IsCompiled)
					throw new InvalidOperationException(SR.GetString(SRName.ExGrammarNodeCannotSetPropertyWhenCompiled));
				this.successCallback = value;
			}
		}

		// Overloaded Operators

		/// <summary>
		/// Returns a <see cref="EbnfAlternation"/> instance from two operands.
		/// </summary>
		/// <param name="left">The left operand.</param>
		/// <param name="right">The right operand.</param>
		/// <returns>A <see cref="EbnfAlternation"/> from the two operands.</returns>
		public static EbnfAlternation operator |(EbnfTerm left, EbnfTerm right) {
			// Merges into an existing alternation where possible, so a | b | c builds one flat
			// alternation instead of nested ones; the operand alternation is changed in place and
			// returned.
			EbnfAlternation leftAlternation = left as EbnfAlternation;
			EbnfAlternation rightAlternation = right as EbnfAlternation;

			if ((leftAlternation != null) && (leftAlternation.Productions != null)) {
				if (rightAlternation != null) {
					if (rightAlternation.Productions != null) {
						foreach (EbnfProduction rightProduction in rightAlternation.Productions) {
							// Null productions from the right side are skipped when merging.
							if (rightProduction != null)
								leftAlternation.Productions.Add(rightProduction);
						}
					}
				}
				else if (right != null)
					leftAlternation.Productions.Add(right.ToProduction());
				return leftAlternation;
			}
			else if ((rightAlternation != null) && (rightAlternation.Productions != null) && (left != null)) {
				rightAlternation.Productions.Insert(0, left.ToProduction());
				return rightAlternation;
			}

			// Neither side is a usable alternation, so a new one holds both operands, in order, as
			// productions.
			return new EbnfAlternation(new[] { left != null ? left.ToProduction() : null, right != null ? right.ToProduction() : null });
		}

		/// <summary>
		/// Returns a <see cref="EbnfConcatenation"/> instance from two operands.
		/// </summary>
		/// <param name="left">The left operand.</param>
		/// <param name="right">The right operand.</param>
		/// <returns>A <see cref="EbnfConcatenation"/> from the two operands.</returns>
		[SuppressMessage("Microsoft.Design", "CA1013:OverloadOperatorEqualsOnOverloadingAddAndSubtract")]
		public static EbnfConcatenation operator +(EbnfTerm left, EbnfTerm right) {
			// Like the | operator, this flattens a + b + c into one concatenation and changes the
			// operand concatenation in place.
			EbnfConcatenation leftConcatenation = left as EbnfConcatenation;
			EbnfConcatenation rightConcatenation = right as EbnfConcatenation;

			if ((leftConcatenation != null) && (leftConcatenation.Terms != null)) {
				if (rightConcatenation != null) {
					if (rightConcatenation.Terms != null) {
						foreach (EbnfTerm rightTerm in rightConcatenation.Terms) {
							if (rightTerm != null)
								leftConcatenation.Terms.Add(rightTerm);
						}
					}
				}
				else
					leftConcatenation.Terms.Add(right);
				return leftConcatenation;
			}
			else if ((rightConcatenation != null) && (rightConcatenation.Terms != null)) {
				// Inserting at index 0 keeps the written order when only the right side is a
				// concatenation.
				rightConcatenation.Terms.Insert(0, left);
				return rightConcatenation;
			}

			return new EbnfConcatenation(new[] { left, right });
		}

		/// <summary>
		/// Returns an <see cref="EbnfProduction"/> and adds a specific tree constructor delegate.
		/// </summary>
		/// <param name="term">The term on the left of the operator.</param>
		/// <param name="treeConstructor">The tree constructor delegate on the right of the operator.</param>
		/// <returns>An <see cref="EbnfProduction"/> with the specified production label and tree constructor.</returns>
		public static EbnfProduction operator >(EbnfTerm term, ITreeConstructionNode treeConstructor) {
			#region Safety Checks

			// Only the term is checked; a null tree constructor is passed on unchanged.
			if (term == null)
				throw new ArgumentNullException("term");

			#endregion

			return new EbnfProduction(term, treeConstructor);
		}

		/// <summary>
		/// Returns an <see cref="EbnfProduction"/> and adds a specific tree constructor delegate.
		/// </summary>
		/// <param name="term">The term on the left of the operator.</param>
		/// <param name="treeConstructor">The tree constructor delegate on the right of the operator.</param>
		/// <returns>An <see cref="EbnfProduction"/> with the specified production label and tree constructor.</returns>
		public static EbnfProduction operator <(EbnfTerm term, ITreeConstructionNode treeConstructor) {
			// C# requires < and > to be overloaded as a pair; both build the same production, so
			// either direction works.
			return term > treeConstructor;
		}

		// Internal properties

		/// <summary>
		/// Gets the collection of immediate children.
		/// </summary>
		internal abstract IEnumerable<IGrammarNode> Children { get; }

		/// <summary>
		/// Gets a value indicating whether the node can report error messages.
		/// </summary>
		/// <value>true if the entire subtree for the node can report an error message; otherwise, false.</value>
		internal virtual bool CanReportErrors { get { return false; } }

		/// <summary>
		/// Gets or sets the <see cref="TextPositionRange"/> defining the position of the node within the original EBNF source.
		/// </summary>
		/// <value>The <see cref="TextPositionRange"/> defining the position of the node within the original EBNF source.</value>
		internal TextPositionRange EbnfPositionRange { get; set; }

		/// <summary>
		/// Gets or sets the <see cref="Grammar"/> to which this instance belongs.
		/// </summary>
		internal Grammar Grammar {
			get { return this.grammar; }
			set {
				// Skips the notification when the grammar is unchanged, so derived terms update
				// their collections' compiled flag only on a real change.
				if (this.grammar == value)
					return;
				this.grammar = value;
				this.OnGrammarChanged();
			}
		}

		/// <summary>
		/// Gets a value indicating whether the node defines a lexical scope.
		/// </summary>
		/// <value>
		/// true if the node defines a lexical scope; otherwise, false.
		/// </value>
		internal virtual bool IsScope { get { return false; } }

		/// <summary>
		/// Gets or sets the <see cref="IMatchCondition"/> associated with the notation that must succeed before this notation is matched.
		/// </summary>
		internal MatchCondition MatchConditionCore { get; set; }

		/// <summary>
		/// Gets the type of the node.
		/// </summary>
		internal abstract GrammarNodeType Type { get; }

	}

}
