using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.RegularExpressions;
using QuaneniaSoftware.Text.Searching;
using QuaneniaSoftware.Text.Searching.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.Tagging {

	/// <summary>
	/// Searching a snapshot with the built-in pattern providers, and replacing all matches.
	/// </summary>
	public class SearchTests {

		private static CodeDocument CreateDocument(string text) {
			CodeDocument document = new CodeDocument();
			document.SetText(text);
			return document;
		}

		private static string[] FindAll(string text, SearchOptions options) {
			ITextSnapshot snapshot = CreateDocument(text).CurrentSnapshot;
			return snapshot.FindAll(options, snapshot.SnapshotRange).Results.Select(r => r.FindSnapshotRange.Text).ToArray();
		}

		/// <summary>
		/// A plain pattern finds every literal match, case-insensitively unless the case must match.
		/// </summary>
		[Fact]
		public void FindAllFindsEveryMatchOfAPlainPattern() {
			Assert.Equal(new[] { "a.b", "A.B" }, FindAll("a.b axb A.B", new SearchOptions() { FindText = "a.b" }));
			Assert.Equal(new[] { "a.b" }, FindAll("a.b axb A.B", new SearchOptions() { FindText = "a.b", MatchCase = true }));
		}

		/// <summary>
		/// A regular expression finds every match, and replace-all writes each match's substitution in one change.
		/// </summary>
		[Fact]
		public void ReplaceAllRewritesEveryMatchOfARegularExpression() {
			CodeDocument document = CreateDocument("x = 1;\ny = 22;");
			SearchOptions options = new SearchOptions() { FindText = @"(\w) = (\d+)", ReplaceText = "$2 =: $1", PatternProvider = SearchPatternProviders.RegularExpression };
			Assert.Equal(new[] { "x = 1", "y = 22" }, document.CurrentSnapshot.FindAll(options, document.CurrentSnapshot.SnapshotRange).Results.Select(r => r.FindSnapshotRange.Text).ToArray());

			ISearchResultSet resultSet = document.CurrentSnapshot.ReplaceAll(options, document.CurrentSnapshot.SnapshotRange);

			Assert.Equal(2, resultSet.Results.Count);
			Assert.Equal("1 =: x;\n22 =: y;", document.CurrentSnapshot.Text);
			Assert.True(document.UndoHistory.Undo());
			Assert.Equal("x = 1;\ny = 22;", document.CurrentSnapshot.Text);
		}

		/// <summary>
		/// Whole-word matching, wildcards, the searched range and the result limit each narrow the matches.
		/// </summary>
		[Theory]
		[InlineData("cat catalog cat", "cat", false, true, 0, 0, 15, "cat|cat")]
		[InlineData("ab1 ab22 abc", "ab#", true, false, 0, 0, 12, "ab1|ab2")]
		[InlineData("a1b a22b ab", "a*b", true, false, 0, 0, 11, "a1b a22b ab")]
		[InlineData("one two one two", "one", false, false, 0, 4, 15, "one")]
		[InlineData("one one one", "one", false, false, 2, 0, 11, "one|one")]
		[InlineData("concat cat", "cat", false, true, 0, 3, 10, "cat")]
		public void OptionsNarrowTheMatches(string text, string findText, bool isWildcard, bool matchWholeWord, int maximum, int start, int end, string expected) {
			CodeDocument document = CreateDocument(text);
			SearchOptions options = new SearchOptions() { FindText = findText, MatchWholeWord = matchWholeWord, MaximumResultCount = maximum };
			if (isWildcard)
				options.PatternProvider = SearchPatternProviders.Wildcard;

			ISearchResultSet resultSet = document.CurrentSnapshot.FindAll(options, new TextSnapshotRange(document.CurrentSnapshot, start, end));

			Assert.Equal(expected, string.Join("|", resultSet.Results.Select(r => r.FindSnapshotRange.Text)));
		}

		/// <summary>
		/// An invalid regular expression is reported with the exception the search view shows.
		/// </summary>
		[Fact]
		public void InvalidRegularExpressionThrowsInvalidRegexPatternException() {
			ITextSnapshot snapshot = CreateDocument("text").CurrentSnapshot;
			Assert.Throws<InvalidRegexPatternException>(() => snapshot.FindAll(new SearchOptions() { FindText = "(a", PatternProvider = SearchPatternProviders.RegularExpression }, snapshot.SnapshotRange));
		}
	}
}
