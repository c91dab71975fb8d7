namespace QuaneniaSoftware.Text.Lexing.Implementation {

	using System.Collections.Generic;
	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Represents a lexical state of a <see cref="DynamicLexer"/>, whose tokens are given by pattern groups.
	/// </summary>
	public class DynamicLexicalState : ILexicalState, IKeyedObject {

		/// <summary>
		/// Initializes a new instance of the <see cref="DynamicLexicalState"/> class.
		/// </summary>
		/// <param name="id">The id of the lexical state.</param>
		/// <param name="key">The key of the lexical state.</param>
		public DynamicLexicalState(int id, string key) {
			this.Id = id;
			this.Key = key;
			this.ChildLexicalStates = new List<DynamicLexicalState>();
			this.LexicalPatternGroups = new List<DynamicLexicalPatternGroup>();
			this.LexicalScopes = new List<DynamicLexicalScope>();
		}

		/// <summary>
		/// Gets the states that can be entered from this state, through their scopes' start pattern groups.
		/// </summary>
		/// <value>The list of child <see cref="DynamicLexicalState"/> objects, checked in order.</value>
		public IList<DynamicLexicalState> ChildLexicalStates { get; private set; }

		/// <summary>
		/// Gets or sets the <see cref="IClassificationType"/> of the state's default tokens.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/>, or <c>null</c>.</value>
		public IClassificationType DefaultClassificationType { get; set; }

		/// <summary>
		/// Gets or sets the id of the token made for text that no pattern group of the state matches, and of the
		/// matches of groups without a token id.
		/// </summary>
		/// <value>The default token id.</value>
		public int DefaultTokenId { get; set; }

		/// <summary>
		/// Gets or sets the key of the state's default token.
		/// </summary>
		/// <value>The default token key.</value>
		public string DefaultTokenKey { get; set; }

		/// <summary>
		/// Gets or sets the id of the lexical state.
		/// </summary>
		/// <value>The id of the lexical state.</value>
		public int Id { get; set; }

		/// <summary>
		/// Gets the key of the lexical state.
		/// </summary>
		/// <value>The key of the lexical state.</value>
		public string Key { get; private set; }

		/// <summary>
		/// Gets the lexer that owns the lexical state.
		/// </summary>
		/// <value>The <see cref="IMergableLexer"/> that owns the lexical state.</value>
		public IMergableLexer Lexer { get; internal set; }

		/// <summary>
		/// Gets the pattern groups that make the state's tokens.
		/// </summary>
		/// <value>The list of <see cref="DynamicLexicalPatternGroup"/> objects, checked in order.</value>
		public IList<DynamicLexicalPatternGroup> LexicalPatternGroups { get; private set; }

		/// <summary>
		/// Gets the scopes through which the state is entered and left.
		/// </summary>
		/// <value>The list of <see cref="DynamicLexicalScope"/> objects.</value>
		public IList<DynamicLexicalScope> LexicalScopes { get; private set; }

		/// <summary>
		/// Gets or sets the transition into a child language's lexer that lexes the content of this state.
		/// </summary>
		/// <value>The <see cref="ILexicalStateTransition"/>, or <c>null</c>.</value>
		public ILexicalStateTransition Transition { get; set; }

	}

}
