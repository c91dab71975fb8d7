using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using Xunit;

namespace QuaneniaSoftware.Tests.SyntaxEditor {

	public class EditorSnapshotChangedEventArgsTests {

		private static EditorSnapshotChangedEventArgs ApplyChange(string text, ITextChangeType type, int offset, string insertedText) {
			var document = new CodeDocument();
			document.SetText(text);
			TextSnapshotChangedEventArgs change = null;
			document.AddTextChangedEventHandler((sender, e) => change = e);
			document.ReplaceText(type, offset, 0, insertedText, null);
			return new EditorSnapshotChangedEventArgs(change.OldSnapshot, change.NewSnapshot, change.TextChange);
		}

		/// <summary>
		/// A typed character is the typed text, and starts a word when it is a word character after a non-word character.
		/// </summary>
		[Theory]
		[InlineData("ab ", 3, "c", true)]
		[InlineData("", 0, "_", true)]
		[InlineData("ab", 2, "c", false)]
		[InlineData("ab ", 3, "(", false)]
		public void TypingGivesTypedTextAndWordStart(string text, int offset, string typed, bool isWordStart) {
			EditorSnapshotChangedEventArgs e = ApplyChange(text, TextChangeTypes.Typing, offset, typed);

			Assert.Equal(typed, e.TypedText);
			Assert.Equal(isWordStart, e.IsTypedWordStart);
		}

		/// <summary>
		/// A change that is not typing has no typed text, so it never starts a word.
		/// </summary>
		[Fact]
		public void OtherChangesHaveNoTypedText() {
			EditorSnapshotChangedEventArgs e = ApplyChange("ab ", TextChangeTypes.AutoComplete, 3, "c");

			Assert.Null(e.TypedText);
			Assert.False(e.IsTypedWordStart);
		}

	}

}
