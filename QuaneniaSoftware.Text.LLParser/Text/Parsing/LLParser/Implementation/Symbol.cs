using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using QuaneniaSoftware.Products.Text.LLParser;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	/// <summary>
	/// Represents an abstract base class for a grammar symbol.
	/// </summary>
	public abstract class Symbol : IGrammarNode, IKeyedObject {
		// Fields
		private ParserCanMatchCallback canMatchCallback;
		private string errorAlias;
		private Grammar grammar;
		private string key;

		/// <summary>
		/// Initializes a new instance of the <see cref="Symbol"/> class.
		/// </summary>
		/// <param name="key">The key.</param>
		protected Symbol(string key) {
			this.key = key;
		}

		// IGrammarNode Interface Implementation

		IEnumerable<IGrammarNode> IGrammarNode.Children {
			get { return this.Children; }
		}

		TextPositionRange IGrammarNode.EbnfPositionRange {
			get { return this.EbnfPositionRange; }
			set { this.EbnfPositionRange = value; }
		}

		Grammar IGrammarNode.Grammar {
			get { return this.Grammar; }
			set { this.Grammar = value; }
		}

		bool IGrammarNode.IsReusable {
			// Symbols report themselves reusable, meaning one instance may be referenced from
			// several places in the grammar tree.
			get { return true; }
		}

		GrammarNodeType IGrammarNode.Type {
			get { return this.Type; }
		}

		// Internal Properties

		internal virtual IEnumerable<IGrammarNode> Children {
			get {
				// A plain symbol has no child nodes; NonTerminal overrides this to expose its
				// production.
				yield break;
			}
		}
		
		internal TextPositionRange EbnfPositionRange { get; set; }
		
		/// <summary>
		/// Gets or sets the grammar.
		/// </summary>
		/// <value>The grammar.</value>
		internal Grammar Grammar {
			get { return this.grammar; }
			set {
				// The change handler runs only when the reference actually differs, so assigning
				// the same grammar twice does not re-run the work done in OnGrammarChanged.
				if (this.grammar != value) {
					this.grammar = value;
					this.OnGrammarChanged();
				}
			}
		}

		internal MatchCondition MatchCondition { get; set; }

		// Internal Methods

		internal virtual void OnGrammarChanged() {}

		/// <summary>
		/// Determines if this grammar node can match against the specified state.
		/// </summary>
		/// <param name="state">The <see cref="IParserState"/>.</param>
		/// <returns>
		/// <c>true</c> if this grammar node can match against the specified state; otherwise, <c>false</c>.
		/// </returns>
		public bool CanMatch(IParserState state) {
			// A symbol with no match condition never matches, whatever the state; the condition is
			// not derived from CanMatchCallback here, so setting that callback alone does not make
			// this return true.
			if (this.MatchCondition == null)
				return false;
			return this.MatchCondition.CanMatchWithCallbacks(state);
		}

		// Public Properties

		/// <summary>
		/// Gets or sets the match callback.
		/// </summary>
		/// <value>The match callback.</value>
		public ParserCanMatchCallback CanMatchCallback {
			get { return this.canMatchCallback; }
			set {
				if (this.IsCompiled)
					throw new InvalidOperationException(SR.GetString(SRName.ExGrammarNodeCannotSetPropertyWhenCompiled));
				this.canMatchCallback = value;
			}
		}

		/// <summary>
		/// Gets a value indicating if the symbol has been compiled.
		/// </summary>
		/// <value>
		/// A value indicating if the symbol has been compiled.
		/// </value>
		public bool IsCompiled {
			// Compilation is signalled only by a grammar having been assigned, so the setters
			// guarded by this property lock as soon as the Grammar property is set to a non-null
			// value, and unlock again if it is set back to null.
			get { return (this.grammar != null); }
		}

		/// <summary>
		/// Gets or sets the error alias.
		/// </summary>
		/// <value>The error alias.</value>
		public string ErrorAlias {
			get { return this.errorAlias; }
			set {
				if (this.IsCompiled)
					throw new InvalidOperationException(SR.GetString(SRName.ExGrammarNodeCannotSetPropertyWhenCompiled));
				this.errorAlias = value;
			}
		}

		/// <summary>
		/// Gets or sets the key.
		/// </summary>
		/// <value>
		/// The key.
		/// </value>
		public string Key {
			get { return this.key; }
			set {
				if (this.IsCompiled)
					throw new InvalidOperationException(SR.GetString(SRName.ExGrammarNodeCannotSetPropertyWhenCompiled));
				this.key = value;
			}
		}

		/// <summary>
		/// Gets the <see cref="EbnfSymbol"/> with the specified label.
		/// </summary>
		[IndexerName("SetLabel")]
		public EbnfSymbol this[string label] {
			// Each access builds a new labeled term, so a["x"] and a["x"] are separate objects
			// with equal labels.
			get { return this.ToTerm(label); }
		}

		/// <summary>
		/// Converts the term to an <see cref="EbnfQuantifier"/> where the minimum is 0 and the maximum is 1.
		/// </summary>
		/// <returns>
		/// The <see cref="EbnfTerm"/>.
		/// </returns>
		public EbnfQuantifier Optional() {
			// Optional, OneOrMore and ZeroOrMore all route through Range; a null maximum means no
			// upper bound, giving for example 1..unbounded for OneOrMore.
			return this.Range(0, 1);
		}

		/// <summary>
		/// Converts the term to an <see cref="EbnfQuantifier"/> where the minimum is 1 and the maximum is infinity.
		/// </summary>
		/// <returns>
		/// The <see cref="EbnfTerm"/>.
		/// </returns>
		public EbnfQuantifier OneOrMore() {
			return this.Range(1, null);
		}

		/// <summary>
		/// Converts the production to an <see cref="EbnfQuantifiableTerm"/> and associates a completion callback with it.
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <returns>
		/// The updated <see cref="EbnfQuantifiableTerm"/>.
		/// </returns>
		public EbnfQuantifiableTerm OnComplete(ParserCallback callback) {
			// Each of these callback helpers wraps the symbol in a new unlabeled term first, so
			// the callback belongs to that term, not to the symbol, and calling two helpers on the
			// same symbol gives two separate terms.
			return this.ToTerm().OnComplete(callback);
		}

		/// <summary>
		/// Converts the production to an <see cref="EbnfQuantifiableTerm"/> and associates an error callback with it.
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <returns>
		/// The updated <see cref="EbnfQuantifiableTerm"/>.
		/// </returns>
		public EbnfQuantifiableTerm OnError(ParserErrorCallback callback) {
			return this.ToTerm().OnError(callback);
		}

		/// <summary>
		/// Converts the production to an <see cref="EbnfQuantifiableTerm"/> and specifies that, upon an error, the parser should be placed into
		/// a mode where all tokens are ignored until the next matching token is found.
		/// </summary>
		/// <returns>
		/// The updated <see cref="EbnfQuantifiableTerm"/>.
		/// </returns>
		public EbnfQuantifiableTerm OnErrorContinue() {
			return this.ToTerm().OnErrorContinue();
		}

		/// <summary>
		/// Converts the production to an <see cref="EbnfQuantifiableTerm"/> and specifies that, upon an error, parsing should
		/// continue as if nothing is wrong.  The error is reported.
		/// </summary>
		/// <returns>
		/// The updated <see cref="EbnfQuantifiableTerm"/>.
		/// </returns>
		public EbnfQuantifiableTerm OnErrorIgnore() {
			return this.ToTerm().OnErrorIgnore();
		}

		/// <summary>
		/// Converts the production to an <see cref="EbnfQuantifiableTerm"/> and specifies that, upon an error, parsing should
		/// continue as if nothing is wrong.
		/// </summary>
		/// <returns>
		/// The updated <see cref="EbnfQuantifiableTerm"/>.
		/// </returns>
		public EbnfQuantifiableTerm OnErrorNoReport() {
			return this.ToTerm().OnErrorNoReport();
		}

		/// <summary>
		/// Converts the production to an <see cref="EbnfQuantifiableTerm"/> and associates an initialization callback with it.
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <returns>
		/// The updated <see cref="EbnfQuantifiableTerm"/>.
		/// </returns>
		public EbnfQuantifiableTerm OnInitialize(ParserCallback callback) {
			return this.ToTerm().OnInitialize(callback);
		}

		/// <summary>
		/// Converts the production to an <see cref="EbnfQuantifiableTerm"/> and associates a success callback with it.
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <returns>
		/// The updated <see cref="EbnfQuantifiableTerm"/>.
		/// </returns>
		public EbnfQuantifiableTerm OnSuccess(ParserCallback callback) {
			return this.ToTerm().OnSuccess(callback);
		}

		/// <summary>
		/// Converts the term to an <see cref="EbnfQuantifier"/> with the specified minimum and maximum.
		/// </summary>
		/// <param name="min">The minimum.</param>
		/// <param name="max">The maximum.</param>
		/// <returns>
		/// The <see cref="EbnfTerm"/>.
		/// </returns>
		public EbnfQuantifier Range(int min, int? max) {
			return this.ToTerm().Range(min, max);
		}

		/// <summary>
		/// Returns a <see cref="String"/> that represents the current <see cref="Object"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="String"/> that represents the current <see cref="Object"/>.
		/// </returns>
		public override string ToString() {
			// A null key drops the bracketed part, giving just the type name, such as
			// "NonTerminal"; an empty key still shows "[Key=]".
			if (this.key != null)
				return this.GetType().Name + "[Key=" + this.key + "]";
			else
				return this.GetType().Name;
		}
		
		/// <summary>
		/// Converts the symbol to a term with no label.
		/// </summary>
		/// <returns>The <see cref="EbnfSymbol"/>.</returns>
		public EbnfSymbol ToTerm() {
			return this.ToTerm(null);
		}
		
		public abstract EbnfSymbol ToTerm(string label);

		/// <summary>
		/// Converts the term to an <see cref="EbnfQuantifier"/> where the minimum is 0 and the maximum is infinity.
		/// </summary>
		/// <returns>
		/// The <see cref="EbnfTerm"/>.
		/// </returns>
		public EbnfQuantifier ZeroOrMore() {
			return this.Range(0, null);
		}

		/// <summary>
		/// Returns a new production that results in the alternation of the left and right sides.
		/// </summary>
		/// <param name="left">The left side.</param>
		/// <param name="right">The right side.</param>
		/// <returns>
		/// The production.
		/// </returns>
		public static EbnfAlternation operator |(Symbol left, Symbol right) {
			if (left == null)
				throw new ArgumentNullException("left");
			if (right == null)
				throw new ArgumentNullException("right");
			// Both sides are wrapped as fresh unlabeled terms and combined by the EbnfTerm
			// operator; the cast assumes that operator yields an EbnfAlternation for two terms.
			return left.ToTerm() | right.ToTerm();
		}

		/// <summary>
		/// Returns a new production that results in the alternation of the left and right sides.
		/// </summary>
		/// <param name="left">The left side.</param>
		/// <param name="right">The right side.</param>
		/// <returns>
		/// The production.
		/// </returns>
		public static EbnfAlternation operator |(Symbol left, EbnfTerm right) {
			if (left == null)
				throw new ArgumentNullException("left");
			// The right term is passed through as given, so a null right side reaches the EbnfTerm
			// operator unchecked.
			return left.ToTerm() | right;
		}

		/// <summary>
		/// Returns a new production that results in the alternation of the left and right sides.
		/// </summary>
		/// <param name="left">The left side.</param>
		/// <param name="right">The right side.</param>
		/// <returns>
		/// The production.
		/// </returns>
		public static EbnfAlternation operator |(EbnfTerm left, Symbol right) {
			if (right == null)
				throw new ArgumentNullException("right");
			// The left term is passed through as given, so a null left side reaches the EbnfTerm
			// operator unchecked.
			return left | right.ToTerm();
		}

		/// <summary>
		/// Returns a new production that results in the concatenation of the left and right sides.
		/// </summary>
		/// <param name="left">The left side.</param>
		/// <param name="right">The right side.</param>
		/// <returns>
		/// The production.
		/// </returns>
		[SuppressMessage("Microsoft.Design", "CA1013:OverloadOperatorEqualsOnOverloadingAddAndSubtract")]
		public static EbnfConcatenation operator +(Symbol left, Symbol right) {
			if (left == null)
				throw new ArgumentNullException("left");
			if (right == null)
				throw new ArgumentNullException("right");
			// Each call to ToTerm makes a new term, so using the same symbol on both sides, as in
			// a + a, yields two distinct term objects.
			return left.ToTerm() + right.ToTerm();
		}

		/// <summary>
		/// Returns a new production that results in the concatenation of the left and right sides.
		/// </summary>
		/// <param name="left">The left side.</param>
		/// <param name="right">The right side.</param>
		/// <returns>
		/// The production.
		/// </returns>
		public static EbnfConcatenation operator +(Symbol left, EbnfTerm right) {
			if (left == null)
				throw new ArgumentNullException("left");
			return left.ToTerm() + right;
		}

		/// <summary>
		/// Returns a new production that results in the concatenation of the left and right sides.
		/// </summary>
		/// <param name="left">The left side.</param>
		/// <param name="right">The right side.</param>
		/// <returns>
		/// The production.
		/// </returns>
		public static EbnfConcatenation operator +(EbnfTerm left, Symbol right) {
			if (right == null)
				throw new ArgumentNullException("right");
			return left + right.ToTerm();
		}

		/// <summary>
		/// Returns a new production that references the left side and uses the right side as the <see cref="ITreeConstructionNode"/>.
		/// </summary>
		/// <param name="symbol">The left side.</param>
		/// <param name="treeConstructor">The right side.</param>
		/// <returns>
		/// The production.
		/// </returns>
		public static EbnfProduction operator >(Symbol symbol, ITreeConstructionNode treeConstructor) {
			if (symbol == null)
				throw new ArgumentNullException("symbol");
			// The null check on the tree constructor, if any, is left to the EbnfTerm operator.
			return symbol.ToTerm() > treeConstructor;
		}

		/// <summary>
		/// Returns a new production that references the left side and uses the right side as the <see cref="ITreeConstructionNode"/>.
		/// </summary>
		/// <param name="symbol">The symbol.</param>
		/// <param name="treeConstructor">The tree constructor.</param>
		/// <returns>
		/// The production.
		/// </returns>
		public static EbnfProduction operator <(Symbol symbol, ITreeConstructionNode treeConstructor) {
			// C# requires > and < to be overloaded as a pair; this one simply forwards to the >
			// overload, so both directions attach the tree constructor the same way.
			return symbol > treeConstructor;
		}
		
		internal abstract GrammarNodeType Type { get; }
	}
}
