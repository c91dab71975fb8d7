namespace QuaneniaSoftware.Text.Lexing.Implementation {

	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Runtime.CompilerServices;
	using System.Text.RegularExpressions;
	using QuaneniaSoftware.Text.RegularExpressions;
	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Represents a mergable lexer whose lexical states, scopes and token patterns are given as data.
	/// </summary>
	/// <remarks>
	/// In a state, the start pattern groups of the child states' scopes are tried first, in order; then the state's
	/// own pattern groups, in order. The first match makes the token; a scope's start token belongs to the state it is
	/// found in, its end token to the scope's state. The end of the current scope (and, where the scopes
	/// allow it, the ends of the enclosing scopes) is checked by the <see cref="MergableLexerCoordinator"/> before both.
	/// </remarks>
	public class DynamicLexer : MergableLexerBase {

		/// <summary>
		/// The macros that every dynamic lexer knows, by key.
		/// </summary>
		private static readonly Dictionary<string, string> builtInMacros = new Dictionary<string, string>() {
			{ "Alpha", @"\p{L}" },
			{ "LineTerminatorWhitespace", @"\s" },
		};

		/// <summary>
		/// Finds escapes (left alone) and macro references <c>{Key}</c> in a pattern.
		/// </summary>
		private static readonly Regex macroReferenceRegex = new Regex(@"\\.|\{(?<key>[A-Za-z_][A-Za-z0-9_]*)\}", RegexOptions.CultureInvariant | RegexOptions.Singleline);

		/// <summary>
		/// The whole text of each reader, read once, for the regular expressions to match in.
		/// </summary>
		private static readonly ConditionalWeakTable<ITextBufferReader, string> readerTexts = new ConditionalWeakTable<ITextBufferReader, string>();

		private const int MaxMacroDepth = 32;

		/// <summary>
		/// Initializes a new instance of the <see cref="DynamicLexer"/> class, with a default lexical state keyed <c>Default</c>.
		/// </summary>
		public DynamicLexer() {
			this.LexicalMacros = new KeyedObservableCollection<DynamicLexicalMacro>();
			this.LexicalStates = new KeyedObservableCollection<DynamicLexicalState>();

			DynamicLexicalState defaultLexicalState = new DynamicLexicalState(0, "Default");
			defaultLexicalState.Lexer = this;
			this.LexicalStates.Add(defaultLexicalState);
			this.DefaultLexicalStateCore = defaultLexicalState;
		}

		/// <summary>
		/// Returns the token data of a match of the specified group in the specified state.
		/// </summary>
		private LexicalStateTokenData CreateTokenData(DynamicLexicalState lexicalState, DynamicLexicalPatternGroup group) {
			// A state entered from another state of this lexer belongs to it
			if (lexicalState.Lexer == null)
				lexicalState.Lexer = this;

			if (group.TokenId.HasValue)
				return new LexicalStateTokenData(lexicalState, group.TokenId.Value, group.TokenKey);
			else
				return new LexicalStateTokenData(lexicalState, lexicalState.DefaultTokenId, group.TokenKey ?? lexicalState.DefaultTokenKey);
		}

		/// <summary>
		/// Gets the default lexical state.
		/// </summary>
		/// <value>The default <see cref="DynamicLexicalState"/>, keyed <c>Default</c>.</value>
		public new DynamicLexicalState DefaultLexicalState {
			get { return (DynamicLexicalState)this.DefaultLexicalStateCore; }
		}

		/// <summary>
		/// Replaces each macro reference <c>{Key}</c> in a pattern with the macro's pattern, the lexer's own macros first,
		/// then the built-in ones. Unknown keys are left as they are.
		/// </summary>
		/// <param name="pattern">The pattern.</param>
		/// <returns>The pattern with the macros expanded.</returns>
		internal string ExpandMacros(string pattern) {
			return this.ExpandMacros(pattern, 0);
		}

		private string ExpandMacros(string pattern, int depth) {
			if (depth > MaxMacroDepth)
				throw new InvalidRegexPatternException(String.Format(CultureInfo.CurrentCulture, "The lexical macros refer to each other without end in '{0}'.", pattern));

			return macroReferenceRegex.Replace(pattern, delegate(Match match) {
				Group key = match.Groups["key"];
				if (!key.Success)
					return match.Value;

				string macroPattern = this.FindMacroPattern(key.Value);
				if (macroPattern == null)
					return match.Value;

				return "(?:" + this.ExpandMacros(macroPattern, depth + 1) + ")";
			});
		}

		private string FindMacroPattern(string key) {
			foreach (DynamicLexicalMacro macro in this.LexicalMacros) {
				if (macro.Key == key)
					return macro.Pattern;
			}

			string pattern;
			if (builtInMacros.TryGetValue(key, out pattern))
				return pattern;

			return null;
		}

		/// <summary>
		/// Returns the transitions into child language lexers of the lexer's states.
		/// </summary>
		/// <returns>The lexical state transitions.</returns>
		public override IEnumerable<ILexicalStateTransition> GetAllLexicalStateTransitions() {
			List<ILexicalStateTransition> transitions = new List<ILexicalStateTransition>();
			foreach (DynamicLexicalState lexicalState in this.LexicalStates) {
				if (lexicalState.Transition != null)
					transitions.Add(lexicalState.Transition);
			}
			return transitions;
		}

		/// <summary>
		/// Reads the next token at the reader's offset in the specified lexical state: the start of a child state's
		/// scope, or a match of one of the state's pattern groups.
		/// </summary>
		/// <param name="reader">The <see cref="ITextBufferReader"/> to read from.</param>
		/// <param name="lexicalState">The current <see cref="DynamicLexicalState"/>.</param>
		/// <returns>A <see cref="MergableLexerResult"/>; <see cref="MergableLexerResult.NoMatch"/> when nothing matched.</returns>
		public override MergableLexerResult GetNextToken(ITextBufferReader reader, ILexicalState lexicalState) {
			if (reader == null)
				throw new ArgumentNullException("reader");
			if (lexicalState == null)
				throw new ArgumentNullException("lexicalState");

			DynamicLexicalState state = lexicalState as DynamicLexicalState;
			if ((state == null) || (reader.IsAtEnd))
				return MergableLexerResult.NoMatch;

			string text = GetText(reader);
			int offset = reader.Offset;

			foreach (DynamicLexicalState childState in state.ChildLexicalStates) {
				foreach (DynamicLexicalScope scope in childState.LexicalScopes) {
					DynamicLexicalPatternGroup group = scope.StartLexicalPatternGroup;
					if (group == null)
						continue;

					int length = group.Match(this, text, offset);
					if (length > 0) {
						// The start token is found in the current state (as a tag's '<' is found in the content); the
						// child state is entered after it
						reader.Offset = offset + length;
						LexicalStateTokenData childData = this.CreateTokenData(childState, group);
						return new MergableLexerResult(new LexicalStateTokenData(state, childData.TokenId, childData.TokenKey), childState, scope);
					}
				}
			}

			foreach (DynamicLexicalPatternGroup group in state.LexicalPatternGroups) {
				int length = group.Match(this, text, offset);
				if (length > 0) {
					reader.Offset = offset + length;
					return new MergableLexerResult(MatchType.ExactMatch, this.CreateTokenData(state, group));
				}
			}

			return MergableLexerResult.NoMatch;
		}

		/// <summary>
		/// Reads the token that ends the specified scope of the specified state, if its end pattern group matches at
		/// the reader's offset.
		/// </summary>
		/// <param name="reader">The <see cref="ITextBufferReader"/> to read from.</param>
		/// <param name="lexicalState">The <see cref="DynamicLexicalState"/> that the scope entered.</param>
		/// <param name="scope">The <see cref="DynamicLexicalScope"/>.</param>
		/// <returns>A <see cref="MergableLexerResult"/>; <see cref="MergableLexerResult.NoMatch"/> when the end did not match.</returns>
		internal MergableLexerResult GetScopeEndToken(ITextBufferReader reader, DynamicLexicalState lexicalState, DynamicLexicalScope scope) {
			DynamicLexicalPatternGroup group = scope.EndLexicalPatternGroup;
			if ((group == null) || (reader.IsAtEnd))
				return MergableLexerResult.NoMatch;

			int offset = reader.Offset;
			int length = group.Match(this, GetText(reader), offset);
			if (length == 0)
				return MergableLexerResult.NoMatch;

			reader.Offset = offset + length;
			return new MergableLexerResult(MatchType.ExactMatch, this.CreateTokenData(lexicalState, group));
		}

		private static string GetText(ITextBufferReader reader) {
			return readerTexts.GetValue(reader, r => r.GetSubstring(0, r.Length));
		}

		/// <summary>
		/// Gets the lexical macros that the patterns name as <c>{Key}</c>.
		/// </summary>
		/// <value>The collection of <see cref="DynamicLexicalMacro"/> objects.</value>
		public IKeyedObservableCollection<DynamicLexicalMacro> LexicalMacros { get; private set; }

		/// <summary>
		/// Gets the lexical states of the lexer, including the default state.
		/// </summary>
		/// <value>The collection of <see cref="DynamicLexicalState"/> objects.</value>
		public IKeyedObservableCollection<DynamicLexicalState> LexicalStates { get; private set; }

	}

}
