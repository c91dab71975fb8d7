namespace QuaneniaSoftware.Text.Lexing.Implementation {

	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	/// <summary>
	/// Represents the collection of the lexical states of a lexer; a <see cref="ProgrammaticLexicalState"/> added to it
	/// belongs to the lexer.
	/// </summary>
	public class LexicalStateCollection : Collection<ILexicalState>, ILexicalStateCollection {

		private IMergableLexer lexer;

		/// <summary>
		/// Initializes a new instance of the <see cref="LexicalStateCollection"/> class.
		/// </summary>
		/// <param name="lexer">The <see cref="IMergableLexer"/> that owns the lexical states.</param>
		public LexicalStateCollection(IMergableLexer lexer) {
			if (lexer == null)
				throw new ArgumentNullException("lexer");

			this.lexer = lexer;
		}

		/// <summary>
		/// Returns the transitions into child language lexers of the lexical states in the collection.
		/// </summary>
		/// <returns>The lexical state transitions.</returns>
		public IEnumerable<ILexicalStateTransition> GetAllLexicalStateTransitions() {
			List<ILexicalStateTransition> transitions = new List<ILexicalStateTransition>();
			foreach (ILexicalState lexicalState in this) {
				if (lexicalState.Transition != null)
					transitions.Add(lexicalState.Transition);
			}
			return transitions;
		}

		/// <summary>
		/// Inserts a lexical state, making the collection's lexer its owner.
		/// </summary>
		/// <param name="index">The index at which to insert.</param>
		/// <param name="item">The lexical state.</param>
		protected override void InsertItem(int index, ILexicalState item) {
			if (item == null)
				throw new ArgumentNullException("item");

			ProgrammaticLexicalState programmaticLexicalState = item as ProgrammaticLexicalState;
			if (programmaticLexicalState != null)
				programmaticLexicalState.Lexer = this.lexer;

			base.InsertItem(index, item);
		}

	}

}
