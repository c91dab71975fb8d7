using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.Text {

	public class TextDocumentTests {

		private static CodeDocument CreateDocument(string text) {
			var document = new CodeDocument();
			document.SetText(text);
			return document;
		}

		/// <summary>
		/// Inserting, deleting and replacing each make a new snapshot with the new text, while the old snapshot keeps its text.
		/// </summary>
		[Fact]
		public void InsertDeleteAndReplaceMakeNewSnapshots() {
			var document = CreateDocument("Hello world");
			ITextSnapshot original = document.CurrentSnapshot;

			Assert.True(document.InsertText(TextChangeTypes.Typing, 5, ",", null));
			Assert.Equal("Hello, world", document.CurrentSnapshot.Text);
			Assert.True(document.DeleteText(TextChangeTypes.Delete, 0, 7, null));
			Assert.Equal("world", document.CurrentSnapshot.Text);
			Assert.True(document.ReplaceText(TextChangeTypes.TextReplacement, new TextRange(0, 5), "there"));
			Assert.Equal("there", document.CurrentSnapshot.Text);

			Assert.Equal("Hello world", original.Text);
			Assert.Equal(original.Version.Number + 3, document.CurrentSnapshot.Version.Number);
		}

		/// <summary>
		/// Carriage returns become newlines, and GetSubstring writes the requested line terminator.
		/// </summary>
		[Fact]
		public void LineTerminatorsAreStoredAsNewlinesAndWrittenOnRequest() {
			var document = CreateDocument("a\r\nb\rc");
			ITextSnapshot snapshot = document.CurrentSnapshot;

			Assert.Equal("a\nb\nc", snapshot.Text);
			Assert.Equal(3, snapshot.Lines.Count);
			Assert.Equal("a\r\nb\r\nc", snapshot.GetSubstring(snapshot.TextRange, LineTerminator.CarriageReturnNewline));
			Assert.Equal("abc", snapshot.GetSubstring(snapshot.TextRange, LineTerminator.None));
		}

		/// <summary>
		/// Offsets given in the original snapshot are moved past earlier operations as the offset delta mode says; undo restores the text.
		/// </summary>
		[Theory]
		[InlineData(TextChangeOffsetDelta.SequentialOnly, 1, 3, "ace")]
		[InlineData(TextChangeOffsetDelta.Positive, 3, 1, "ace")]
		[InlineData(TextChangeOffsetDelta.None, 1, 3, "acd")]
		public void OffsetDeltaMovesLaterOperations(TextChangeOffsetDelta offsetDelta, int firstDelete, int secondDelete, string expected) {
			var document = CreateDocument("abcde");
			ITextChange change = document.CreateTextChange(TextChangeTypes.Delete, new TextChangeOptions { OffsetDelta = offsetDelta });
			change.DeleteText(firstDelete, 1);
			change.DeleteText(secondDelete, 1);

			Assert.True(change.Apply());
			Assert.Equal(expected, document.CurrentSnapshot.Text);
			Assert.True(document.UndoHistory.Undo());
			Assert.Equal("abcde", document.CurrentSnapshot.Text);
		}

		/// <summary>
		/// A changing handler can cancel a change; a read-only document refuses a change that checks it.
		/// </summary>
		[Fact]
		public void CancelledAndReadOnlyChangesLeaveTheText() {
			var document = CreateDocument("abc");
			EventHandlerCancel handler = new EventHandlerCancel();
			document.AddTextChangingEventHandler(handler.OnChanging);

			Assert.False(document.InsertText(TextChangeTypes.Typing, 0, "x", null));
			document.RemoveTextChangingEventHandler(handler.OnChanging);
			document.IsReadOnly = true;
			Assert.False(document.InsertText(TextChangeTypes.Typing, 0, "x", new TextChangeOptions { CheckReadOnly = true }));

			Assert.Equal("abc", document.CurrentSnapshot.Text);
			Assert.Equal("x", handler.NewText);
		}

		private class EventHandlerCancel {
			public string NewText;

			public void OnChanging(object sender, TextSnapshotChangingEventArgs e) {
				this.NewText = e.NewSnapshot.GetSubstring(new TextRange(0, 1));
				e.Cancel = true;
			}
		}

		/// <summary>
		/// The changed handlers get the old and new snapshots and the change's operations.
		/// </summary>
		[Fact]
		public void ChangedHandlersGetSnapshotsAndOperations() {
			var document = CreateDocument("ab\ncd");
			TextSnapshotChangedEventArgs args = null;
			document.AddTextChangedEventHandler((sender, e) => args = e);

			document.InsertText(TextChangeTypes.Enter, 4, "\n", null);

			Assert.Equal("ab\ncd", args.OldSnapshot.Text);
			Assert.Equal("ab\nc\nd", args.NewSnapshot.Text);
			Assert.Same(TextChangeTypes.Enter, args.TextChange.Type);
			ITextChangeOperation operation = args.TextChange.Operations[0];
			Assert.Equal(5, operation.InsertionEndOffset);
			Assert.Equal(new TextPosition(1, 1), operation.StartPosition);
			Assert.Equal(-1, args.TextChange.LastTextReplacementOperationIndex);
		}
	}
}
