namespace QuaneniaSoftware.Text.LanguageGeneration.Implementation {

	using System;
	using System.Collections.Generic;
	using QuaneniaSoftware.Text.LanguageSerialization;

	/// <summary>
	/// Represents the ids of the lexical states and tokens of a project's lexer, as the generated id classes declare them.
	/// </summary>
	/// <remarks>
	/// Lexical states are numbered from 0 in their order, the default state first. Token keys are numbered from 1 in the
	/// order they are first met: the default token keys of all states, then per state the keys of its scopes' start and end
	/// pattern groups and of its pattern groups. A language definition loaded at run-time numbers them the same way.
	/// </remarks>
	public class LexerIdTable {

		private List<KeyValuePair<string, string>> lexicalStates = new List<KeyValuePair<string, string>>();
		private List<KeyValuePair<string, string>> tokens = new List<KeyValuePair<string, string>>();

		/// <summary>
		/// Initializes a new instance of the <see cref="LexerIdTable"/> class.
		/// </summary>
		/// <param name="lexer">The lexer of the project, or <c>null</c>.</param>
		public LexerIdTable(ILexer lexer) {
			DynamicLexer dynamicLexer = lexer as DynamicLexer;
			if (dynamicLexer != null) {
				foreach (DynamicLexicalState state in dynamicLexer.LexicalStates) {
					this.AddLexicalState(state.Key, state.Description);
					this.AddToken(state.DefaultTokenKey);
				}
				foreach (DynamicLexicalState state in dynamicLexer.LexicalStates) {
					foreach (DynamicLexicalScope scope in state.LexicalScopes) {
						if (scope.StartLexicalPatternGroup != null)
							this.AddToken(scope.StartLexicalPatternGroup.TokenKey);
						if (scope.EndLexicalPatternGroup != null)
							this.AddToken(scope.EndLexicalPatternGroup.TokenKey);
					}
					foreach (DynamicLexicalPatternGroup group in state.LexicalPatternGroups)
						this.AddToken(group.TokenKey);
				}
			}

			ProgrammaticLexer programmaticLexer = lexer as ProgrammaticLexer;
			if (programmaticLexer != null) {
				foreach (ProgrammaticLexicalState state in programmaticLexer.LexicalStates)
					this.AddLexicalState(state.Key, state.Description);
				foreach (ProgrammaticTokenDeclaration token in programmaticLexer.TokenDeclarations) {
					if (!String.IsNullOrEmpty(token.Key) && !this.ContainsKey(this.tokens, token.Key))
						this.tokens.Add(new KeyValuePair<string, string>(token.Key, token.Description));
				}
			}
		}

		private void AddLexicalState(string key, string description) {
			if (!String.IsNullOrEmpty(key) && !this.ContainsKey(this.lexicalStates, key))
				this.lexicalStates.Add(new KeyValuePair<string, string>(key, description));
		}

		private void AddToken(string key) {
			if (!String.IsNullOrEmpty(key) && !this.ContainsKey(this.tokens, key))
				this.tokens.Add(new KeyValuePair<string, string>(key, null));
		}

		private bool ContainsKey(List<KeyValuePair<string, string>> list, string key) {
			return list.Exists(pair => pair.Key == key);
		}

		/// <summary>
		/// Gets the lexical state keys with their descriptions, in id order from 0.
		/// </summary>
		/// <value>The list of key and description pairs.</value>
		public IList<KeyValuePair<string, string>> LexicalStates {
			get { return this.lexicalStates; }
		}

		/// <summary>
		/// Returns the id of a token key.
		/// </summary>
		/// <param name="key">The token key.</param>
		/// <returns>The id, or -1 if the key is not known.</returns>
		public int GetTokenId(string key) {
			int index = this.tokens.FindIndex(pair => pair.Key == key);
			return (index != -1) ? index + 1 : -1;
		}

		/// <summary>
		/// Gets the token keys with their descriptions, in id order from 1.
		/// </summary>
		/// <value>The list of key and description pairs.</value>
		public IList<KeyValuePair<string, string>> Tokens {
			get { return this.tokens; }
		}

	}

}
