using System;
using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.Xml;
using QuaneniaSoftware.Text.Languages.Xml.Implementation;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Lexing.Implementation;
using QuaneniaSoftware.Text.RegularExpressions;
using Xunit;

namespace QuaneniaSoftware.Tests.Lexing {

	/// <summary>
	/// The generated <see cref="XmlLexer"/> on the dynamic lexer, driven token by token by the
	/// <see cref="MergableLexerCoordinator"/> as the LL parser's <c>MergableTokenReader</c> drives it.
	/// </summary>
	public class XmlLexerTests {

		/// <summary>
		/// The XML language's classification types are not what these tests look at.
		/// </summary>
		internal class NoClassificationTypes : IXmlClassificationTypeProvider {
			public IClassificationType XmlAttribute { get { return null; } }
			public IClassificationType XmlAttributeValue { get { return null; } }
			public IClassificationType XmlCDataSection { get { return null; } }
			public IClassificationType XmlComment { get { return null; } }
			public IClassificationType XmlDeclaration { get { return null; } }
			public IClassificationType XmlDelimiter { get { return null; } }
			public IClassificationType XmlEntity { get { return null; } }
			public IClassificationType XmlName { get { return null; } }
			public IClassificationType XmlProcessingInstruction { get { return null; } }
		}

		/// <summary>
		/// Lexes the text to the end and returns each token as "id/lexical state id/text".
		/// </summary>
		private static List<string> Lex(string text) {
			MergableLexerCoordinator coordinator = MergableLexerCoordinator.Create(new StringTextBufferReader(text), new XmlLexer(new NoClassificationTypes()));
			List<string> tokens = new List<string>();
			while (true) {
				IToken token = coordinator.GetNextToken();
				if (token.Id == -1)
					return tokens;
				tokens.Add(token.Id + "/" + token.LexicalStateId + "/" + text.Substring(token.StartOffset, token.Length));
			}
		}

		/// <summary>
		/// A snippet with a processing instruction, a start tag with both kinds of attribute values, a comment, a CDATA
		/// section, text with an entity, and an end tag: each token has the XmlLexer id and lexical state its scope gives (a
		/// scope's start token the state it is found in).
		/// </summary>
		[Fact]
		public void SnippetGivesTheTokenIdsAndLexicalStates() {
			string text = "<?xml v?>\n<root a=\"1\" b='x>y'><!-- c-d --><![CDATA[<x>]]>t &amp; 12</root>";

			Assert.Equal(new[] {
				"12022/1/<?", "12021/7/xml v", "12023/7/?>", "12003/1/\n",
				"12007/1/<", "12009/2/root", "12006/2/ ", "12010/2/a",
				"12013/2/=\"", "12012/3/1", "12014/3/\"", "12006/2/ ", "12010/2/b",
				"12013/2/='", "12012/4/x", "12012/4/>", "12012/4/y", "12014/4/'", "12008/2/>",
				"12019/1/<!--", "12018/6/ c", "12018/6/-", "12018/6/d ", "12020/6/-->",
				"12028/1/<![CDATA[", "12027/11/<x>", "12029/11/]]>",
				"12002/1/t", "12003/1/ ", "12001/1/&amp;", "12003/1/ ", "12000/1/12",
				"12016/1/</", "12015/5/root", "12017/5/>",
			}, Lex(text));
		}

		/// <summary>
		/// A scope ends at an enclosing scope's end only where it allows the check: a comment in a DOCTYPE internal subset
		/// ends at the subset's "]", but a "/&gt;" inside an attribute value does not end the tag.
		/// </summary>
		[Theory]
		[InlineData("<!DOCTYPE r [<!--]>", "12030/1/<!|12024/8/DOCTYPE r |12033/8/[|12019/9/<!--|12034/9/]|12031/8/>")]
		[InlineData("<a b=\"/>\"/>", "12007/1/<|12009/2/a|12006/2/ |12010/2/b|12013/2/=\"|12012/3//|12012/3/>|12014/3/\"|12008/2//>")]
		public void EnclosingScopeEndIsCheckedOnlyWhereTheScopeAllows(string text, string expected) {
			Assert.Equal(expected.Split('|'), Lex(text));
		}

		/// <summary>
		/// A look-ahead keeps a scope from starting: "&lt;" and "&lt;/" not followed by a name start character are the
		/// default state's invalid delimiters; a look-behind makes only the name right after "&lt;" the tag name.
		/// </summary>
		[Theory]
		[InlineData("a < b", "12002/1/a|12003/1/ |12005/1/<|12003/1/ |12002/1/b")]
		[InlineData("</ ", "12004/1/</|12003/1/ ")]
		[InlineData("<a a>", "12007/1/<|12009/2/a|12006/2/ |12010/2/a|12008/2/>")]
		public void LookAheadAndLookBehindPatternsDecideTheMatch(string text, string expected) {
			Assert.Equal(expected.Split('|'), Lex(text));
		}

		/// <summary>
		/// At the end of the text the coordinator gives a zero-length token with id -1 in the current lexical state, as
		/// the LL parser's token readers expect.
		/// </summary>
		[Fact]
		public void EndOfTextGivesZeroLengthEndToken() {
			MergableLexerCoordinator coordinator = MergableLexerCoordinator.Create(new StringTextBufferReader("<a"), new XmlLexer(new NoClassificationTypes()));
			coordinator.GetNextToken();
			coordinator.GetNextToken();

			IToken token = coordinator.GetNextToken();

			Assert.Equal(new object[] { -1, 2, 0, 2 }, new object[] { token.Id, token.LexicalStateId, token.Length, token.StartOffset });
		}

		/// <summary>
		/// Pop restores the stack of lexical states that Push saved, so a token reader can look ahead past a scope's end
		/// and come back inside the scope.
		/// </summary>
		[Fact]
		public void PopRestoresTheLexicalStatesThatPushSaved() {
			StringTextBufferReader reader = new StringTextBufferReader("<a b=\"c\">d");
			MergableLexerCoordinator coordinator = MergableLexerCoordinator.Create(reader, new XmlLexer(new NoClassificationTypes()));
			for (int index = 0; index < 5; index++)
				coordinator.GetNextToken();

			int offset = reader.Offset;
			coordinator.Push();
			while (coordinator.GetNextToken().Id != -1) {}
			coordinator.Pop();
			reader.Offset = offset;

			IToken token = coordinator.GetNextToken();
			Assert.Equal(new[] { XmlTokenId.StartTagAttributeValueText, 3 }, new[] { token.Id, token.LexicalStateId });
		}

		/// <summary>
		/// A pattern that is no valid regular expression is reported as an <see cref="InvalidRegexPatternException"/>
		/// when the lexer first uses it.
		/// </summary>
		[Fact]
		public void InvalidPatternThrowsInvalidRegexPatternException() {
			DynamicLexer lexer = new DynamicLexer();
			DynamicLexicalPatternGroup group = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.RegularExpression, "Broken", null);
			group.Patterns.Add(new DynamicLexicalPattern("[a-"));
			lexer.DefaultLexicalState.LexicalPatternGroups.Add(group);

			Assert.Throws<InvalidRegexPatternException>(() => MergableLexerCoordinator.Create(new StringTextBufferReader("a"), lexer).GetNextToken());
		}

	}

}
