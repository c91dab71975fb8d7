using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using Xunit;
using Range = QuaneniaSoftware.Text.Utility.Range;

namespace QuaneniaSoftware.Tests.SyntaxEditor {

	public class BlockSelectionCalculatorTests {

		private static ITextSnapshot CreateSnapshot(string text) {
			var document = new CodeDocument();
			document.SetText(text);
			return document.CurrentSnapshot;
		}

		/// <summary>
		/// A block selection covers the same display columns on each line, with tabs expanded, giving one text range per line.
		/// </summary>
		[Fact]
		public void BlockCoversTheSameColumnsOnEachLine() {
			ITextSnapshot snapshot = CreateSnapshot("ab\tcd\nabcdefgh");

			var textRanges = BlockSelectionCalculator.GetTextRanges(snapshot, new TextPosition(0, 1), new TextPosition(1, 6), 4);

			Assert.Equal(new[] { new TextRange(1, 5), new TextRange(7, 12) }, textRanges);
		}

		/// <summary>
		/// On a line shorter than the block, the range stops at the line end, or reaches into virtual space when allowed.
		/// </summary>
		[Theory]
		[InlineData(false, 2)]
		[InlineData(true, 5)]
		public void ShortLineStopsAtItsEndUnlessVirtualSpaceIsAllowed(bool allowVirtualSpace, int max) {
			ITextSnapshot snapshot = CreateSnapshot("abcdefgh\nxy");

			Range[] ranges = BlockSelectionCalculator.GetCharacterIndexRanges(snapshot, new TextPosition(1, 1), new TextPosition(0, 5), 4, allowVirtualSpace);

			Assert.Equal(new Range(1, 5), ranges[0]);
			Assert.Equal(new Range(1, max), ranges[1]);
		}

		/// <summary>
		/// A column inside a tab gives the tab's index for the block's left edge and the index after it for the right edge.
		/// </summary>
		[Theory]
		[InlineData(false, 0)]
		[InlineData(true, 1)]
		public void ColumnInsideTab(bool roundUp, int index) {
			Assert.Equal(index, BlockSelectionCalculator.GetCharacterIndex("\tx", 2, 4, roundUp, false));
		}

	}

}
