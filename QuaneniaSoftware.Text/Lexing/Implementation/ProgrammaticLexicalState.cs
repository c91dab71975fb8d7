namespace QuaneniaSoftware.Text.Lexing.Implementation {

	/// <summary>
	/// Represents a lexical state of a programmatic lexer, whose code decides the tokens of the state.
	/// </summary>
	public class ProgrammaticLexicalState : ILexicalState {

		/// <summary>
		/// Initializes a new instance of the <see cref="ProgrammaticLexicalState"/> class.
		/// </summary>
		public ProgrammaticLexicalState() {
			this.DefaultTokenId = CommonTokenId.Error;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProgrammaticLexicalState"/> class.
		/// </summary>
		/// <param name="id">The id of the lexical state.</param>
		/// <param name="key">The key of the lexical state.</param>
		public ProgrammaticLexicalState(int id, string key) : this() {
			this.Id = id;
			this.Key = key;
		}

		/// <summary>
		/// Gets or sets the id of the token made for text that the lexer does not match in this state.
		/// </summary>
		/// <value>The default token id; <see cref="CommonTokenId.Error"/> unless set.</value>
		public int DefaultTokenId { get; set; }

		/// <summary>
		/// Gets or sets the key of the token made for text that the lexer does not match in this state.
		/// </summary>
		/// <value>The default token key.</value>
		public string DefaultTokenKey { get; set; }

		/// <summary>
		/// Gets or sets the description of the lexical state.
		/// </summary>
		/// <value>The description of the lexical state.</value>
		public string Description { get; set; }

		/// <summary>
		/// Gets or sets the id of the lexical state.
		/// </summary>
		/// <value>The id of the lexical state.</value>
		public int Id { get; set; }

		/// <summary>
		/// Gets or sets the key of the lexical state.
		/// </summary>
		/// <value>The key of the lexical state.</value>
		public string Key { get; set; }

		/// <summary>
		/// Gets the lexer that owns the lexical state; it is set when the state is added to a <see cref="LexicalStateCollection"/>.
		/// </summary>
		/// <value>The <see cref="IMergableLexer"/> that owns the lexical state.</value>
		public IMergableLexer Lexer { get; internal set; }

		/// <summary>
		/// Gets or sets the transition into a child language's lexer that lexes the content of this state.
		/// </summary>
		/// <value>The <see cref="ILexicalStateTransition"/>, or <c>null</c>.</value>
		public ILexicalStateTransition Transition { get; set; }

	}

}
