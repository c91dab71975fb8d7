namespace QuaneniaSoftware.Text.LanguageSerialization {

	using QuaneniaSoftware.Text.Utility.Collections;

	/// <summary>
	/// Represents a dynamic lexer: lexical states whose tokens are matched by patterns, with macros the patterns share.
	/// The first lexical state is the default one, in which lexing starts.
	/// </summary>
	public class DynamicLexer : ILexer {

		/// <summary>
		/// Initializes a new instance of the <see cref="DynamicLexer"/> class.
		/// </summary>
		public DynamicLexer() {
			this.LexicalMacros = new BindableKeyedObservableCollection<DynamicLexicalMacro>();
			this.LexicalStates = new BindableKeyedObservableCollection<DynamicLexicalState>();
		}

		/// <summary>
		/// Gets the default lexical state, which is the first one.
		/// </summary>
		/// <value>The default <see cref="DynamicLexicalState"/>, or <c>null</c> if there are none.</value>
		public DynamicLexicalState DefaultLexicalState {
			get { return (this.LexicalStates.Count > 0) ? this.LexicalStates[0] : null; }
		}

		/// <summary>
		/// Gets the lexical macros, named pattern parts that patterns refer to as <c>{Key}</c>.
		/// </summary>
		/// <value>The list of <see cref="DynamicLexicalMacro"/> objects.</value>
		public BindableKeyedObservableCollection<DynamicLexicalMacro> LexicalMacros { get; private set; }

		/// <summary>
		/// Gets the lexical states.
		/// </summary>
		/// <value>The list of <see cref="DynamicLexicalState"/> objects.</value>
		public BindableKeyedObservableCollection<DynamicLexicalState> LexicalStates { get; private set; }

	}

}
