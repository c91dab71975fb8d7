using System;
using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides data for the event raised after an editor's document text changed, with the text typed by the change.
	/// </summary>
	public class EditorSnapshotChangedEventArgs : TextSnapshotChangedEventArgs {

		private string typedText;
		private bool typedTextResolved;

		/// <summary>
		/// Initializes a new instance of the <c>EditorSnapshotChangedEventArgs</c> class.
		/// </summary>
		/// <param name="oldSnapshot">The snapshot before the change.</param>
		/// <param name="newSnapshot">The snapshot after the change.</param>
		/// <param name="textChange">The text change.</param>
		public EditorSnapshotChangedEventArgs(ITextSnapshot oldSnapshot, ITextSnapshot newSnapshot, ITextChange textChange) : base(oldSnapshot, newSnapshot, textChange) {}

		/// <summary>
		/// Returns whether a character can be part of a word.
		/// </summary>
		/// <param name="ch">The character.</param>
		/// <returns><c>true</c> if the character is a word character; otherwise, <c>false</c>.</returns>
		private static bool IsWordCharacter(char ch) {
			return Char.IsLetterOrDigit(ch) || (ch == '_');
		}

		/// <summary>
		/// Gets or sets whether a handler has dealt with the event, so later handlers skip it.
		/// </summary>
		public bool Handled { get; set; }

		/// <summary>
		/// Gets whether the change typed the first character of a word: a single word character
		/// that does not follow another word character.
		/// </summary>
		public bool IsTypedWordStart {
			get {
				string text = this.TypedText;
				if ((text == null) || (text.Length != 1) || (!IsWordCharacter(text[0])))
					return false;

				int offset = this.TextChange.Operations[0].StartOffset;
				return (offset == 0) || (!IsWordCharacter(this.NewSnapshot[offset - 1]));
			}
		}

		/// <summary>
		/// Gets the text typed by the change, or <c>null</c> when the change is not typing:
		/// a typing change of one operation that inserted text.
		/// </summary>
		public string TypedText {
			get {
				if (!this.typedTextResolved) {
					this.typedTextResolved = true;

					ITextChange textChange = this.TextChange;
					if ((textChange != null) && (textChange.Type == TextChangeTypes.Typing) && (textChange.Operations.Count == 1) && (this.NewSnapshot != null)) {
						ITextChangeOperation operation = textChange.Operations[0];
						if (operation.InsertionEndOffset > operation.StartOffset)
							this.typedText = this.NewSnapshot.GetSubstring(new TextRange(operation.StartOffset, operation.InsertionEndOffset));
					}
				}
				return this.typedText;
			}
		}

	}

}
