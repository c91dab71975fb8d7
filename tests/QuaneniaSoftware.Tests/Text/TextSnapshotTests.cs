using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.Text {

	public class TextSnapshotTests {

		/// <summary>
		/// Offsets map to line and character positions and back; a position past a line's end gives the line's end.
		/// </summary>
		[Fact]
		public void OffsetsAndPositionsMapBothWays() {
			var document = new CodeDocument();
			document.SetText("one\n\ttwo\nthree");
			ITextSnapshot snapshot = document.CurrentSnapshot;

			Assert.Equal(new TextPosition(1, 2), snapshot.OffsetToPosition(6));
			Assert.Equal(6, snapshot.PositionToOffset(new TextPosition(1, 2)));
			Assert.Equal(8, snapshot.PositionToOffset(new TextPosition(1, 50)));
			Assert.Equal(new TextRange(4, 14), snapshot.PositionRangeToTextRange(new TextPositionRange(1, 0, 2, 5)));

			ITextSnapshotLine line = snapshot.Lines[1];
			Assert.Equal(4, line.StartOffset);
			Assert.Equal(8, line.EndOffset);
			Assert.Equal("\ttwo", line.Text);
			Assert.Equal(5, line.FirstNonWhitespaceCharacterOffset);
			Assert.Equal(4, line.IndentAmount);
		}

		/// <summary>
		/// An offset is translated to a newer snapshot and back; text inserted exactly at it moves it only when tracking is positive.
		/// </summary>
		[Theory]
		[InlineData(TextOffsetTrackingMode.Positive, 5)]
		[InlineData(TextOffsetTrackingMode.Negative, 2)]
		public void OffsetIsTranslatedToNewerAndOlderSnapshots(TextOffsetTrackingMode trackingMode, int expectedOffset) {
			var document = new CodeDocument();
			document.SetText("abcdef");
			ITextSnapshot oldSnapshot = document.CurrentSnapshot;
			document.InsertText(TextChangeTypes.Typing, 2, "xyz", null);

			TextSnapshotOffset translated = new TextSnapshotOffset(oldSnapshot, 2).TranslateTo(document.CurrentSnapshot, trackingMode);

			Assert.Equal(expectedOffset, translated.Offset);
			Assert.Equal(6, new TextSnapshotOffset(oldSnapshot, 3).TranslateTo(document.CurrentSnapshot).Offset);
			Assert.Equal(3, new TextSnapshotOffset(document.CurrentSnapshot, 6).TranslateTo(oldSnapshot).Offset);
		}

		/// <summary>
		/// A range is translated through insertions at its edges and inside it as its tracking modes say.
		/// </summary>
		[Theory]
		[InlineData(TextRangeTrackingModes.Default, 2, " ", 3, 5)]
		[InlineData(TextRangeTrackingModes.None, 2, " ", 2, 5)]
		[InlineData(TextRangeTrackingModes.ConsumeWhitespaceBeforeAndAfter, 4, " ", 2, 5)]
		[InlineData(TextRangeTrackingModes.ConsumeWhitespaceBeforeAndAfter, 4, "x", 2, 4)]
		[InlineData(TextRangeTrackingModes.Default, 3, "xy", 2, 6)]
		[InlineData(TextRangeTrackingModes.DoNotGrowOrShrink, 3, "xy", 2, 4)]
		public void RangeIsTranslatedByItsTrackingModes(TextRangeTrackingModes trackingModes, int insertOffset, string insertText, int expectedStart, int expectedEnd) {
			var document = new CodeDocument();
			document.SetText("abcdef");
			TextSnapshotRange range = new TextSnapshotRange(document.CurrentSnapshot, 2, 4);
			document.InsertText(TextChangeTypes.Typing, insertOffset, insertText, null);

			TextSnapshotRange translated = range.TranslateTo(document.CurrentSnapshot, trackingModes);

			Assert.Equal(new TextRange(expectedStart, expectedEnd), translated.TextRange);
			Assert.Same(document.CurrentSnapshot, translated.Snapshot);
		}

		/// <summary>
		/// A version range follows later changes; the snapshot reader moves by words as word transposing does.
		/// </summary>
		[Fact]
		public void VersionRangeFollowsChangesAndReaderMovesByWords() {
			var document = new CodeDocument();
			document.SetText("foo(bar)  baz");
			ITextVersionRange versionRange = new TextSnapshotRange(document.CurrentSnapshot, 4, 7).ToVersionRange();
			document.InsertText(TextChangeTypes.Typing, 0, "//", null);
			Assert.Equal("bar", versionRange.Translate(document.CurrentSnapshot).Text);

			ITextSnapshotReader reader = document.CurrentSnapshot.GetReader(8);
			reader.GoToCurrentWordStart();
			Assert.Equal(6, reader.Offset);
			reader.GoToCurrentWordEnd();
			Assert.Equal(9, reader.Offset);
			reader.GoToNextWordStart();
			Assert.Equal(12, reader.Offset);
			reader.GoToPreviousWordStart();
			Assert.Equal(9, reader.Offset);
			Assert.Equal(')', reader.Character);
		}
	}
}
