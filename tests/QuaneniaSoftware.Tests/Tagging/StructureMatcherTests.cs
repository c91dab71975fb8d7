using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Analysis;
using QuaneniaSoftware.Text.Analysis.Implementation;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Lexing.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.Tagging {

	/// <summary>
	/// The structure matcher that the languages register and that the delimiter highlight tagger and the
	/// move-to-matching-bracket action call through the language.
	/// </summary>
	public class StructureMatcherTests {

		private const int OpenCurly = 1, CloseCurly = 2, OpenParenthesis = 3, CloseParenthesis = 4;

		private static void AddExplicit(DynamicLexer lexer, string key, string text, int tokenId) {
			DynamicLexicalPatternGroup group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, key, null) { TokenId = tokenId };
			group.Patterns.Add(new DynamicLexicalPattern(text));
			lexer.DefaultLexicalState.LexicalPatternGroups.Add(group);
		}

		private static ITextSnapshot CreateSnapshot(string text) {
			DynamicLexer lexer = new DynamicLexer();
			AddExplicit(lexer, "OpenCurly", "{", OpenCurly);
			AddExplicit(lexer, "CloseCurly", "}", CloseCurly);
			AddExplicit(lexer, "OpenParenthesis", "(", OpenParenthesis);
			AddExplicit(lexer, "CloseParenthesis", ")", CloseParenthesis);

			SyntaxLanguage language = new SyntaxLanguage("Braces");
			language.RegisterLexer(lexer);
			language.RegisterStructureMatcher(new StructureMatcher() {
				OpenCurlyBraceTokenId = OpenCurly, CloseCurlyBraceTokenId = CloseCurly,
				OpenParenthesisTokenId = OpenParenthesis, CloseParenthesisTokenId = CloseParenthesis,
			});
			CodeDocument document = new CodeDocument();
			document.Language = language;
			document.SetText(text);
			return document.CurrentSnapshot;
		}

		/// <summary>
		/// The brace at the caret, or just before it, is matched with its partner across nested braces and other
		/// bracket kinds; the results come in document order with the caret's brace as the source.
		/// </summary>
		[Theory]
		[InlineData(0, 0, 14, true)]
		[InlineData(15, 0, 14, false)]
		[InlineData(2, 2, 12, true)]
		[InlineData(13, 2, 12, false)]
		public void MatchFindsTheMatchingBrace(int offset, int openOffset, int closeOffset, bool isOpenTheSource) {
			ITextSnapshot snapshot = CreateSnapshot("{ { f() { } } }");
			IStructureMatcher matcher = ((ICodeDocument)snapshot.Document).Language.GetStructureMatcher();

			IStructureMatchResultSet resultSet = matcher.Match(new TextSnapshotOffset(snapshot, offset));

			Assert.Equal(new[] { openOffset, closeOffset }, resultSet.Results.Select(r => r.SnapshotRange.StartOffset).ToArray());
			Assert.Equal(new[] { isOpenTheSource, !isOpenTheSource }, resultSet.Results.Select(r => r.IsSource).ToArray());
		}

		/// <summary>
		/// A brace without a partner gives only the source, and an offset away from braces gives nothing.
		/// </summary>
		[Fact]
		public void UnmatchedOrMissingBraceGivesNoPair() {
			ITextSnapshot snapshot = CreateSnapshot("{ a ");
			StructureMatcher matcher = new StructureMatcher() { OpenCurlyBraceTokenId = OpenCurly, CloseCurlyBraceTokenId = CloseCurly };

			Assert.Single(matcher.Match(new TextSnapshotOffset(snapshot, 0)).Results);
			Assert.Null(matcher.Match(new TextSnapshotOffset(snapshot, 3)));
		}

		/// <summary>
		/// A navigation request puts the caret before an open brace and after a close brace.
		/// </summary>
		[Fact]
		public void NavigationRequestGivesTheBlockEdges() {
			ITextSnapshot snapshot = CreateSnapshot("a { b } c");
			StructureMatcher matcher = new StructureMatcher() { OpenCurlyBraceTokenId = OpenCurly, CloseCurlyBraceTokenId = CloseCurly };

			IStructureMatchResultSet resultSet = matcher.Match(new TextSnapshotOffset(snapshot, 2), new StructureMatchOptions() { IsNavigationRequest = true });

			Assert.Equal(new[] { 2, 7 }, resultSet.Results.Select(r => r.NavigationSnapshotOffset.Value).ToArray());
			Assert.Null(matcher.Match(new TextSnapshotOffset(snapshot, 2)).Results[0].NavigationSnapshotOffset);
		}
	}
}
