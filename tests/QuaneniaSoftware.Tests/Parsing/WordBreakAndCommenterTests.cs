using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Analysis.Implementation;
using QuaneniaSoftware.Text.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.Parsing {

	/// <summary>
	/// The language services that the editor's word and comment commands use.
	/// </summary>
	public class WordBreakAndCommenterTests {

		private static ITextSnapshot CreateSnapshot(string text) {
			CodeDocument document = new CodeDocument();
			document.SetText(text);
			return document.CurrentSnapshot;
		}

		/// <summary>
		/// Ctrl+Delete and Ctrl+Backspace stop at word starts: a word and the whitespace after it are one step, a run of
		/// punctuation is a word of its own, and a line break is its own stop.
		/// </summary>
		[Theory]
		[InlineData(0, 6, 0)]      // "foo_1 " then "("
		[InlineData(6, 7, 0)]      // "(" then "bar"
		[InlineData(10, 11, 7)]    // at the line break: next is after it; previous is "bar"
		[InlineData(11, 13, 10)]   // after the line break: previous is the line break
		public void DefaultWordBreakFinderStopsAtWordStarts(int offset, int nextWordStart, int previousWordStart) {
			ITextSnapshot snapshot = CreateSnapshot("foo_1 (bar\n  baz");
			DefaultWordBreakFinder finder = new DefaultWordBreakFinder();

			Assert.Equal(nextWordStart, finder.FindNextWordStart(new TextSnapshotOffset(snapshot, offset)));
			Assert.Equal(previousWordStart, finder.FindPreviousWordStart(new TextSnapshotOffset(snapshot, offset)));
		}

		/// <summary>
		/// Uncommenting removes the delimiter after the indentation of each selected line that has one; a selection
		/// that ends at a line start leaves that line alone.
		/// </summary>
		[Fact]
		public void LineBasedLineCommenterRemovesLeadingDelimiters() {
			CodeDocument document = new CodeDocument();
			document.SetText("  // a\nb\n//c\n//d");
			ITextSnapshot snapshot = document.CurrentSnapshot;

			new LineBasedLineCommenter() { StartDelimiter = "//" }.Uncomment(new TextSnapshotRange(snapshot, 0, snapshot.Lines[3].StartOffset), null);

			Assert.Equal("   a\nb\nc\n//d", document.CurrentSnapshot.Text);
		}

	}

}
