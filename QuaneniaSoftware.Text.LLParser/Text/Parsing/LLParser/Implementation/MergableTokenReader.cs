namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	using QuaneniaSoftware.Text.Lexing;
	using QuaneniaSoftware.Text.Lexing.Implementation;
	using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Represents an <see cref="ITokenReader"/> that uses a <see cref="IMergableLexer"/> instance to generate tokens.
	/// </summary>
	public class MergableTokenReader : TokenReaderBase {

		private MergableLexerCoordinator coordinator;

		/// <summary>
		/// Initializes a new instance of the <see cref="MergableTokenReader"/> class.
		/// </summary>
		/// <param name="reader">The text buffer reader.</param>
		/// <param name="rootLexer">The root lexer from which all other lexers in a merge tree are derived.</param>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Lexer")]
		public MergableTokenReader(ITextBufferReader reader, IMergableLexer rootLexer) : base(reader) {
			// All tokens come from the coordinator, so its state must be saved and restored along
			// with the base reader's.
			this.coordinator = MergableLexerCoordinator.Create(reader, rootLexer);
		}

		/// <summary>
		/// Gets the next token from the underlying coordinated lexers.
		/// </summary>
		/// <returns>An <see cref="IToken"/> instance.</returns>
		protected override IToken GetNextToken() {
			return this.coordinator.GetNextToken();
		}

		#region ITokenReader Methods

		/// <summary>
		/// Pops the last offset from the stack of saved offsets.
		/// </summary>
		/// <returns><see langword="true"/> if the reader could be safely popped; otherwise, <see langword="false"/>.</returns>
		public override bool Pop() {
			// The coordinator is popped only when the base popped, keeping both stacks at the same
			// depth.
			if (base.Pop()) {
				this.coordinator.Pop();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Pushes the current state onto the stack.
		/// </summary>
		public override void Push() {
			base.Push();
			// Pushed after the base, the reverse of the order Pop uses.
			this.coordinator.Push();
		}

		#endregion

	}
}
