using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.Python;
using QuaneniaSoftware.Text.Languages.Python.Implementation;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.Python {

	/// <summary>
	/// Lexing (with INDENT/DEDENT) and highlighting of Python source.
	/// </summary>
	public class PythonLexerTests {

		private static List<int> ReadTokenIds(PythonVersion version, string text) {
			var reader = new PythonTokenReader(new StringTextBufferReader(text), new PythonLexer(version));
			reader.Initialize();
			var ids = new List<int>();
			while (!reader.IsAtEnd) {
				ids.Add(reader.LookAheadToken.Id);
				reader.Advance();
			}
			return ids;
		}

		[Theory]
		[InlineData(PythonVersion.Version2, PythonTokenId.KeywordPrint)]
		[InlineData(PythonVersion.Version3, PythonTokenId.Identifier)]
		public void ReadsTokensWithIndentAndDedent(PythonVersion version, int printTokenId) {
			var ids = ReadTokenIds(version, "if x:\n    print y\nz <> 1\n");

			var expected = new List<int> {
				PythonTokenId.KeywordIf, PythonTokenId.Identifier, PythonTokenId.Colon, PythonTokenId.LineTerminator,
				PythonTokenId.Indent, printTokenId, PythonTokenId.Identifier, PythonTokenId.LineTerminator,
				PythonTokenId.Dedent, PythonTokenId.Identifier
			};
			// "<>" is the inequality operator of Python 2 only
			if (version == PythonVersion.Version2)
				expected.Add(PythonTokenId.OperatorInequality);
			Assert.Equal(expected, ids.Take(expected.Count));
		}

		[Fact]
		public void JoinsLinesInsideBrackets() {
			var ids = ReadTokenIds(PythonVersion.Version3, "f(a,\n      b)\n");

			Assert.Equal(new[] { PythonTokenId.Identifier, PythonTokenId.OpenParenthesis, PythonTokenId.Identifier, PythonTokenId.Comma,
				PythonTokenId.Identifier, PythonTokenId.CloseParenthesis, PythonTokenId.LineTerminator }, ids);
		}

		/// <summary>
		/// The language's token tagger classifies the tokens with the provider's classification types, each with a style
		/// in the registry the provider fills. The ambient registry makes brushes, which cannot be created off Windows, so
		/// the language's pieces are joined here over a registry of the test's own, with the coloured types in it before.
		/// </summary>
		[Fact]
		public void TokenTaggerClassifiesWithStyledTypes() {
			var registry = new HighlightingStyleRegistry();
			foreach (var key in new[] { "Comment", "Keyword", "String" })
				registry.Register(new ClassificationType(key), new HighlightingStyle());
			var classificationTypeProvider = new PythonClassificationTypeProvider(registry);
			classificationTypeProvider.RegisterAll();
			var language = new SyntaxLanguage("Python");
			language.RegisterLexer(new PythonLexer(PythonVersion.Version3));
			language.RegisterService(new PythonTokenTaggerProvider(classificationTypeProvider));
			var document = new CodeDocument();
			document.Language = language;
			document.SetText("def __init__(self): # note\n");

			var tagger = language.GetService<PythonTokenTaggerProvider>().GetTagger<ITokenTag>(document);
			var snapshot = document.CurrentSnapshot;
			var classified = tagger.GetTags(new NormalizedTextSnapshotRangeCollection(snapshot.SnapshotRange), null)
				.Select(t => (t.Tag as IClassificationTag)?.ClassificationType)
				.Where(c => c != null)
				.Select(c => c.Key)
				.ToList();

			Assert.Equal(new[] { "Keyword", "PythonSystemIdentifier", "Identifier", "Comment" }, classified);
			Assert.All(classified, key => Assert.NotNull(registry[registry.GetClassificationType(key)]));
		}

	}

}
