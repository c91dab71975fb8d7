namespace QuaneniaSoftware.Text.LanguageSerialization {

	using QuaneniaSoftware.Text.Utility.Collections;

	/// <summary>
	/// Represents a programmatic lexer, written by hand: only its lexical states and token declarations are generated.
	/// The first lexical state is the default one.
	/// </summary>
	public class ProgrammaticLexer : ILexer {

		/// <summary>
		/// Initializes a new instance of the <see cref="ProgrammaticLexer"/> class.
		/// </summary>
		public ProgrammaticLexer() {
			this.LexicalStates = new BindableKeyedObservableCollection<ProgrammaticLexicalState>();
			this.TokenDeclarations = new BindableKeyedObservableCollection<ProgrammaticTokenDeclaration>();
		}

		/// <summary>
		/// Gets or sets whether the lexer can be merged with the lexers of other languages.
		/// </summary>
		/// <value><c>true</c> for a mergable lexer.</value>
		public bool IsMergable { get; set; }

		/// <summary>
		/// Gets the lexical states.
		/// </summary>
		/// <value>The list of <see cref="ProgrammaticLexicalState"/> objects.</value>
		public BindableKeyedObservableCollection<ProgrammaticLexicalState> LexicalStates { get; private set; }

		/// <summary>
		/// Gets the token declarations.
		/// </summary>
		/// <value>The list of <see cref="ProgrammaticTokenDeclaration"/> objects.</value>
		public BindableKeyedObservableCollection<ProgrammaticTokenDeclaration> TokenDeclarations { get; private set; }

	}

}
