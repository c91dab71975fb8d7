namespace QuaneniaSoftware.Text.LanguageSerialization {

	/// <summary>
	/// Represents a lexical scope of a <see cref="DynamicLexicalState"/>: the start pattern group enters the state from its parent state,
	/// the end pattern group leaves it.
	/// </summary>
	public class DynamicLexicalScope {

		/// <summary>
		/// Gets or sets the pattern group that leaves the state.
		/// </summary>
		/// <value>The end <see cref="DynamicLexicalPatternGroup"/>.</value>
		public DynamicLexicalPatternGroup EndLexicalPatternGroup { get; set; }

		/// <summary>
		/// Gets or sets the pattern group that enters the state.
		/// </summary>
		/// <value>The start <see cref="DynamicLexicalPatternGroup"/>.</value>
		public DynamicLexicalPatternGroup StartLexicalPatternGroup { get; set; }

		/// <summary>
		/// Gets or sets the transition into another language made when the scope is entered.
		/// </summary>
		/// <value>The <see cref="LexicalStateTransition"/>.</value>
		public LexicalStateTransition Transition { get; set; }

		/// <summary>
		/// Returns a deep copy of the scope.
		/// </summary>
		/// <returns>The copy.</returns>
		public DynamicLexicalScope Clone() {
			DynamicLexicalScope clone = new DynamicLexicalScope();
			if (this.StartLexicalPatternGroup != null)
				clone.StartLexicalPatternGroup = (DynamicLexicalPatternGroup)this.StartLexicalPatternGroup.Clone();
			if (this.EndLexicalPatternGroup != null)
				clone.EndLexicalPatternGroup = (DynamicLexicalPatternGroup)this.EndLexicalPatternGroup.Clone();
			if (this.Transition != null)
				clone.Transition = this.Transition.Clone();
			return clone;
		}

		/// <summary>
		/// Returns the text shown for the scope: its start and end patterns.
		/// </summary>
		/// <returns>The text.</returns>
		public override string ToString() {
			return ((this.StartLexicalPatternGroup != null) ? this.StartLexicalPatternGroup.ToString() : string.Empty) + " ... " + ((this.EndLexicalPatternGroup != null) ? this.EndLexicalPatternGroup.ToString() : string.Empty);
		}

	}

}
