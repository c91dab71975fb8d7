using QuaneniaSoftware.Text.Tagging;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting {
	/// <summary>
	/// Represents a character within a SyntaxEditor document that should be rendered as a control.
	/// </summary>
	internal class TextControlChar {

		/// <summary>
		/// Gets or sets the number of characters represented by this object.
		/// </summary>
		public int CharacterCount { get; set; }

		/// <summary>
		/// Gets the character delta represented by this text control character. (NOTE: The same character will be rendered to the text buffer.)
		/// </summary>
		public int CharacterDelta {
			// Each control char renders as one character, so the delta is the count of source
			// characters beyond one. Example: a 5-character collapse gives 4 and a zero-length
			// spacer gives -1.
			get { return (this.CharacterCount - 1); }
		}

		/// <summary>
		/// Gets or sets the <see cref="TagSnapshotRange{TTag}"/> containing the <see cref="IIntraTextSpacerTag"/> instance this object represents, if applicable.
		/// </summary>
		public TagSnapshotRange<IIntraTextSpacerTag> IntraTextSpacerTagRange { get; set; }

		/// <summary>
		/// Gets or sets the character index within the original textual source.
		/// </summary>
		public int TextSourceCharacterIndex { get; set; }
	}
}
