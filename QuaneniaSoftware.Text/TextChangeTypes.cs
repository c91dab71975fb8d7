namespace QuaneniaSoftware.Text {

	using QuaneniaSoftware.Text.Implementation;

	/// <summary>
	/// Provides the <see cref="ITextChangeType"/> values used for text changes.
	/// </summary>
	public static class TextChangeTypes {

		/// <summary>Text inserted by an auto-completer.</summary>
		public static readonly ITextChangeType AutoComplete = new TextChangeType("AutoComplete");

		/// <summary>Text changed by a text formatter.</summary>
		public static readonly ITextChangeType AutoFormat = new TextChangeType("AutoFormat");

		/// <summary>Indentation inserted automatically.</summary>
		public static readonly ITextChangeType AutoIndent = new TextChangeType("AutoIndent");

		/// <summary>A character deleted before the caret.</summary>
		public static readonly ITextChangeType Backspace = new TextChangeType("Backspace");

		/// <summary>A change that fits no other type.</summary>
		public static readonly ITextChangeType Custom = new TextChangeType("Custom");

		/// <summary>Text deleted.</summary>
		public static readonly ITextChangeType Delete = new TextChangeType("Delete");

		/// <summary>A line break typed.</summary>
		public static readonly ITextChangeType Enter = new TextChangeType("Enter");

		/// <summary>Selected lines moved down.</summary>
		public static readonly ITextChangeType MoveSelectedLinesDown = new TextChangeType("MoveSelectedLinesDown");

		/// <summary>Selected lines moved up.</summary>
		public static readonly ITextChangeType MoveSelectedLinesUp = new TextChangeType("MoveSelectedLinesUp");

		/// <summary>A line opened above or below the caret.</summary>
		public static readonly ITextChangeType OpenLine = new TextChangeType("OpenLine");

		/// <summary>Lines outdented.</summary>
		public static readonly ITextChangeType Outdent = new TextChangeType("Outdent");

		/// <summary>The whole text replaced.</summary>
		public static readonly ITextChangeType TextReplacement = new TextChangeType("TextReplacement");

		/// <summary>The case of text toggled.</summary>
		public static readonly ITextChangeType ToggleCase = new TextChangeType("ToggleCase");

		/// <summary>Two characters transposed.</summary>
		public static readonly ITextChangeType TransposeCharacters = new TextChangeType("TransposeCharacters");

		/// <summary>Two lines transposed.</summary>
		public static readonly ITextChangeType TransposeLines = new TextChangeType("TransposeLines");

		/// <summary>Two words transposed.</summary>
		public static readonly ITextChangeType TransposeWords = new TextChangeType("TransposeWords");

		/// <summary>Trailing whitespace trimmed.</summary>
		public static readonly ITextChangeType TrimTrailingWhitespace = new TextChangeType("TrimTrailingWhitespace");

		/// <summary>Text typed.</summary>
		public static readonly ITextChangeType Typing = new TextChangeType("Typing");
	}
}
