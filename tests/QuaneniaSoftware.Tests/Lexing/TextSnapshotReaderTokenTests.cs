using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.Xml.Implementation;
using QuaneniaSoftware.Text.Lexing;
using Xunit;

namespace QuaneniaSoftware.Tests.Lexing {

	/// <summary>
	/// The token members of the snapshot reader, which lexes the snapshot with the lexer of its document's language
	/// (the <see cref="XmlLexer"/> here).
	/// </summary>
	public class TextSnapshotReaderTokenTests {

		private static ITextSnapshotReader CreateReader(string text, int offset) {
			SyntaxLanguage language = new SyntaxLanguage("XML");
			language.RegisterLexer(new XmlLexer(new XmlLexerTests.NoClassificationTypes()));
			CodeDocument document = new CodeDocument();
			document.Language = language;
			document.SetText(text);
			return document.CurrentSnapshot.GetReader(offset);
		}

		/// <summary>
		/// The reader walks the tokens forwards to the snapshot end, where there is no token, and backwards to the start.
		/// </summary>
		[Fact]
		public void ReaderWalksTheTokensForwardsAndBackwards() {
			ITextSnapshotReader reader = CreateReader("<a b=\"c\">\nd</a>", 0);
			List<string> forwards = new List<string>();
			do {
				forwards.Add(reader.Token.Id + "/" + reader.TokenText);
			} while (reader.GoToNextToken());
			bool isTokenAtEnd = (reader.Token != null);
			List<string> backwards = new List<string>();
			while (reader.GoToPreviousToken())
				backwards.Insert(0, reader.Token.Id + "/" + reader.TokenText);

			string[] expected = new[] { "12007/<", "12009/a", "12006/ ", "12010/b", "12013/=\"", "12012/c", "12014/\"", "12008/>", "12003/\n", "12002/d", "12016/</", "12015/a", "12017/>" };
			Assert.Equal(expected, forwards);
			Assert.False(isTokenAtEnd);
			Assert.Equal(expected, backwards);
			Assert.True(reader.IsAtSnapshotStart);
		}

		/// <summary>
		/// From the middle of a token, the token read backwards is that token itself (the reader moves to its start), the
		/// token read forwards is that token too (the reader moves to its end); tokens carry their line positions.
		/// </summary>
		[Fact]
		public void ReadingFromInsideATokenReadsThatToken() {
			ITextSnapshotReader reader = CreateReader("<x>\n<root>", 6);

			bool isAtStart = reader.IsAtTokenStart;
			IToken reverse = reader.ReadTokenReverse();
			int reverseOffset = reader.Offset;
			IToken forward = reader.ReadToken();

			Assert.False(isAtStart);
			Assert.Same(reverse, forward);
			Assert.Equal(new object[] { XmlTokenId.StartTagName, 5, new TextPosition(1, 1), XmlTokenId.StartTagEnd }, new object[] { forward.Id, reverseOffset, forward.StartPosition, reader.Token.Id });
		}

		/// <summary>
		/// Searching back for the matching open token skips nested pairs; searching for token ids stops at the first one.
		/// </summary>
		[Fact]
		public void SearchesBackAndForthSkipNestedPairsAndStopAtTheIds() {
			string text = "<a><b></b></a>";
			ITextSnapshotReader reader = CreateReader(text, text.LastIndexOf("</", StringComparison.Ordinal));

			bool isMatchFound = reader.GoToPreviousMatchingTokenById(XmlTokenId.EndTagStart, XmlTokenId.StartTagStart);
			int matchOffset = reader.Offset;
			bool isIdFound = reader.GoToNextTokenWithId(XmlTokenId.EndTagText, XmlTokenId.EndTagStart);

			Assert.Equal(new object[] { true, 0, true, 6 }, new object[] { isMatchFound, matchOffset, isIdFound, reader.Offset });
		}

		/// <summary>
		/// A document without a language has no lexer, so its reader has no tokens.
		/// </summary>
		[Fact]
		public void DocumentWithoutLanguageHasNoTokens() {
			CodeDocument document = new CodeDocument();
			document.SetText("<a/>");

			ITextSnapshotReader reader = document.CurrentSnapshot.GetReader(0);

			Assert.Null(reader.Token);
			Assert.False(reader.GoToNextToken());
		}

	}

}
