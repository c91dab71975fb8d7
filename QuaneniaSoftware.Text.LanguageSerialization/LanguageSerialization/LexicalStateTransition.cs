namespace QuaneniaSoftware.Text.LanguageSerialization {

	/// <summary>
	/// Represents a transition from a lexical state (or scope) into the language of another language definition.
	/// </summary>
	public class LexicalStateTransition {

		/// <summary>
		/// Gets or sets the reference to the language definition (<c>.langdef</c>) of the child language.
		/// </summary>
		/// <value>The <see cref="FileRef"/>.</value>
		public FileRef ChildLanguage { get; set; }

		/// <summary>
		/// Gets or sets the scope whose end pattern group leaves the child language, for a transition made within a lexical scope.
		/// </summary>
		/// <value>The <see cref="DynamicLexicalScope"/>.</value>
		public DynamicLexicalScope ChildLexicalScope { get; set; }

		/// <summary>
		/// Returns a deep copy of the transition.
		/// </summary>
		/// <returns>The copy.</returns>
		public LexicalStateTransition Clone() {
			LexicalStateTransition clone = new LexicalStateTransition();
			if (this.ChildLanguage != null)
				clone.ChildLanguage = new FileRef { AssemblyName = this.ChildLanguage.AssemblyName, FilePath = this.ChildLanguage.FilePath, ManifestResourceStreamName = this.ChildLanguage.ManifestResourceStreamName };
			if (this.ChildLexicalScope != null)
				clone.ChildLexicalScope = this.ChildLexicalScope.Clone();
			return clone;
		}

		/// <summary>
		/// Returns the text shown for the transition.
		/// </summary>
		/// <returns>The child language reference.</returns>
		public override string ToString() {
			return (this.ChildLanguage != null) ? this.ChildLanguage.ToString() : "(none)";
		}

	}

}
