using System.IO;
using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Lexing.Implementation;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Tagging.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.Tagging {

	/// <summary>
	/// The token tagger that the languages' generated token taggers derive from, reached the way the editor and the
	/// exporters reach it: through a tagger provider registered on the language.
	/// </summary>
	public class TokenTaggerTests {

		private const int WordId = 1, NumberId = 2;
		private static readonly IClassificationType Keyword = new ClassificationType("Keyword");
		private static readonly IClassificationType Number = new ClassificationType("Number");

		private class TestTokenTagger : TokenTagger {
			public TestTokenTagger(ICodeDocument document) : base(document) {}

			public override IClassificationType ClassifyToken(IToken token) {
				return (token.Id == NumberId ? Number : (token.Id == WordId ? Keyword : null));
			}
		}

		private static CodeDocument CreateDocument(string text) {
			DynamicLexer lexer = new DynamicLexer();
			DynamicLexicalPatternGroup words = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "Word", null) { TokenId = WordId };
			words.Patterns.Add(new DynamicLexicalPattern("[a-z]+"));
			lexer.DefaultLexicalState.LexicalPatternGroups.Add(words);
			DynamicLexicalPatternGroup numbers = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "Number", null) { TokenId = NumberId };
			numbers.Patterns.Add(new DynamicLexicalPattern("[0-9]+"));
			lexer.DefaultLexicalState.LexicalPatternGroups.Add(numbers);

			SyntaxLanguage language = new SyntaxLanguage("Test");
			language.RegisterLexer(lexer);
			language.RegisterService(new CodeDocumentTaggerProvider<TestTokenTagger>(typeof(ITagger<ITokenTag>)));
			CodeDocument document = new CodeDocument();
			document.Language = language;
			document.SetText(text);
			return document;
		}

		/// <summary>
		/// The provider gives each document one tagger, kept in its properties where the exporters look for it; its
		/// classification tags cover the classified tokens that intersect the asked range, and unclassified tokens get none.
		/// </summary>
		[Fact]
		public void TokenTaggerClassifiesTheDocumentTokens() {
			CodeDocument document = CreateDocument("ab 12, cd");
			ICodeDocumentTaggerProvider provider = document.Language.GetService<CodeDocumentTaggerProvider<TestTokenTagger>>();

			ITagger<IClassificationTag> tagger = provider.GetTagger<IClassificationTag>(document);
			ITagger<ITokenTag> stored;
			document.Properties.TryGetValue(typeof(ITagger<ITokenTag>), out stored);
			var tags = tagger.GetTags(new NormalizedTextSnapshotRangeCollection(new TextSnapshotRange(document.CurrentSnapshot, 1, 9)), null)
				.Select(t => t.SnapshotRange.Text + "/" + t.Tag.ClassificationType.Key).ToArray();

			Assert.Same(tagger, stored);
			Assert.Same(tagger, provider.GetTagger<IClassificationTag>(document));
			Assert.Equal(new[] { "ab/Keyword", "12/Number", "cd/Keyword" }, tags);
		}

		/// <summary>
		/// A language read from a language definition has a token tagger that classifies each token through the
		/// definition's types: a pattern group's own, else its lexical state's default.
		/// </summary>
		[Theory]
		[InlineData("Ebnf.langdef", "Rule\n\t: @Id \"x\" /* c */\n\t;", "Rule/NonTerminal|:/Operator|@Id/Terminal|\"x\"/String|/*/Comment| c /Comment|*//Comment|;/Operator")]
		[InlineData("QuaneniaSoftware.Xml.langdef", "<a b=\"v\"><!--c--></a>",
			"</XmlDelimiter|a/XmlName|b/XmlAttribute|=/XmlDelimiter|\"/XmlAttributeValue|v/XmlAttributeValue|\"/XmlAttributeValue|>/XmlDelimiter|<!--/XmlDelimiter|c/XmlComment|-->/XmlDelimiter|<//XmlDelimiter|a/XmlName|>/XmlDelimiter")]
		public void DefinitionLanguageClassifiesTheTokens(string resourceName, string text, string expected) {
			ISyntaxLanguage language;
			using (Stream stream = typeof(TokenTaggerTests).Assembly.GetManifestResourceStream(resourceName))
				language = new SyntaxLanguageDefinitionSerializer().LoadFromStream(stream);
			CodeDocument document = new CodeDocument();
			document.Language = language;
			document.SetText(text);

			ICodeDocumentTaggerProvider provider = language.GetAllServiceTypes().Select(language.GetService).OfType<ICodeDocumentTaggerProvider>().Single();
			var tags = provider.GetTagger<IClassificationTag>(document).GetTags(new NormalizedTextSnapshotRangeCollection(document.CurrentSnapshot.SnapshotRange), null)
				.Select(t => t.SnapshotRange.Text + "/" + t.Tag.ClassificationType.Key);

			Assert.Equal(expected, string.Join("|", tags));
		}

		/// <summary>
		/// A language's tagger is closed and dropped from the document's properties when the document's language changes.
		/// </summary>
		[Fact]
		public void TaggerIsDroppedWhenTheLanguageChanges() {
			CodeDocument document = CreateDocument("ab");
			ICodeDocumentTaggerProvider provider = document.Language.GetService<CodeDocumentTaggerProvider<TestTokenTagger>>();
			provider.GetTagger<ITokenTag>(document);

			document.Language = new SyntaxLanguage("Other");

			Assert.False(document.Properties.ContainsKey(typeof(ITagger<ITokenTag>)));
		}
	}
}
