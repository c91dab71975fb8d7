using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Searching;
using QuaneniaSoftware.Text.Searching.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.SyntaxEditor {

	public class SearchNavigatorTests {

		private static ITextSnapshot CreateSnapshot(string text) {
			var document = new CodeDocument();
			document.SetText(text);
			return document.CurrentSnapshot;
		}

		/// <summary>
		/// Find next takes the nearest match on the search side of the start offset, and wraps around the scope when there is none.
		/// </summary>
		[Theory]
		[InlineData(false, 5, 8)]
		[InlineData(false, 9, 0)]
		[InlineData(true, 8, 0)]
		[InlineData(true, 2, 8)]
		public void FindNextWrapsAroundTheScope(bool searchUp, int startOffset, int foundOffset) {
			ITextSnapshot snapshot = CreateSnapshot("cat dog cat");
			var options = new SearchOptions() { FindText = "cat", SearchUp = searchUp };

			ISearchResult result = SearchNavigator.FindNext(snapshot, options, snapshot.TextRange, startOffset, TextRange.Deleted);

			Assert.Equal(new TextRange(foundOffset, foundOffset + 3), result.FindSnapshotRange.TextRange);
		}

		/// <summary>
		/// A match that is already selected is skipped, so find next moves on; a scope keeps the search inside it.
		/// </summary>
		[Fact]
		public void SelectedMatchIsSkippedAndScopeIsKept() {
			ITextSnapshot snapshot = CreateSnapshot("cat dog cat cat");
			var options = new SearchOptions() { FindText = "cat" };

			Assert.Equal(new TextRange(8, 11), SearchNavigator.FindNext(snapshot, options, snapshot.TextRange, 0, new TextRange(0, 3)).FindSnapshotRange.TextRange);
			Assert.Equal(new TextRange(4, 7), SearchNavigator.FindNext(snapshot, new SearchOptions() { FindText = "dog" }, new TextRange(4, 11), 9, TextRange.Deleted).FindSnapshotRange.TextRange);
			Assert.Null(SearchNavigator.FindNext(snapshot, new SearchOptions() { FindText = "cow" }, snapshot.TextRange, 0, TextRange.Deleted));
		}

	}

}
