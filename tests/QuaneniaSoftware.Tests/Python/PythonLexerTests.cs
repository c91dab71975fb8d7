using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.Python;
using QuaneniaSoftware.Text.Languages.Python.Implementation;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.Implementation;
using Xunit;
using SyntaxEditorSR = QuaneniaSoftware.Products.SyntaxEditor.SR;
using SyntaxEditorSRName = QuaneniaSoftware.Products.SyntaxEditor.SRName;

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
		/// The language classifies the tokens with its classification types, each with a style in the ambient registry.
		/// Brushes cannot be created off Windows, so the coloured types are in the registry before; the others the
		/// language registers.
		/// </summary>
		[Fact]
		public void HighlightsThroughTheSyntaxLanguage() {
			PythonParserTests.SetStrings();
			SyntaxEditorSR.SetCustomString(SyntaxEditorSRName.UIAmbientHighlightingStyleRegistryDescription.ToString(), "Ambient");
			var registry = AmbientHighlightingStyleRegistry.Instance;
			foreach (var key in new[] { "Comment", "Keyword", "String" }) {
				if (registry.GetClassificationType(key) == null)
					registry.Register(new ClassificationType(key), new HighlightingStyle());
			}
			var language = new PythonSyntaxLanguage(PythonVersion.Version3);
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
