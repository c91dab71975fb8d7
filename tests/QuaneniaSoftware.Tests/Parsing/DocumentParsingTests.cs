using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.Parsing {

	/// <summary>
	/// Runs the tests that set the ambient parse request dispatcher alone, since every document parses through it.
	/// </summary>
	[CollectionDefinition("AmbientParseRequestDispatcher", DisableParallelization = true)]
	public class AmbientParseRequestDispatcherCollection {
	}

	/// <summary>
	/// A document parses itself with its language's parser, through the ambient dispatcher when one is set, and keeps
	/// the result as its parse data.
	/// </summary>
	[Collection("AmbientParseRequestDispatcher")]
	public class DocumentParsingTests {

		private class ParseData : IParseData {
			public string Text;
		}

		private class TextParser : IParser {
			public readonly List<string> Parsed = new List<string>();

			public IParseData Parse(IParseRequest request) {
				lock (this.Parsed)
					this.Parsed.Add(request.Snapshot.Text);
				return new ParseData() { Text = request.Snapshot.Text };
			}
		}

		private static CodeDocument CreateDocument(TextParser parser) {
			SyntaxLanguage language = new SyntaxLanguage("Test");
			language.RegisterParser(parser);
			CodeDocument document = new CodeDocument();
			document.Language = language;
			return document;
		}

		/// <summary>
		/// With no ambient dispatcher the parse runs at once: setting the text hands the snapshot to the parser, its
		/// result becomes the parse data with a change event, and a later text change parses again.
		/// </summary>
		[Fact]
		public void TextChangeParsesAndResultBecomesParseData() {
			TextParser parser = new TextParser();
			CodeDocument document = CreateDocument(parser);
			List<IParseData> changes = new List<IParseData>();
			document.ParseDataChanged += (sender, e) => changes.Add(e.NewValue);

			document.SetText("a = 1");
			Assert.Equal("a = 1", ((ParseData)document.ParseData).Text);

			document.InsertText(TextChangeTypes.Typing, 5, "0", null);
			Assert.Equal("a = 10", ((ParseData)document.ParseData).Text);
			Assert.Equal(new[] { "a = 1", "a = 10" }, new[] { ((ParseData)changes[0]).Text, ((ParseData)changes[1]).Text });
		}

		/// <summary>
		/// With the threaded dispatcher installed, a text change queues the document's request and the result comes back
		/// to the document.
		/// </summary>
		[Fact]
		public void TextChangeQueuesRequestWithAmbientDispatcher() {
			TextParser parser = new TextParser();
			CodeDocument document = CreateDocument(parser);
			IParseRequestDispatcher dispatcher = new ThreadedParseRequestDispatcher();
			AmbientParseRequestDispatcherProvider.Dispatcher = dispatcher;
			try {
				document.SetText("x");
				document.SetText("xy");
				Assert.True(dispatcher.WaitForParse(ParseRequest.GetParseHashKey(document)));
			}
			finally {
				AmbientParseRequestDispatcherProvider.Dispatcher = null;
			}

			Assert.Equal("xy", ((ParseData)document.ParseData).Text);
		}

	}

}
