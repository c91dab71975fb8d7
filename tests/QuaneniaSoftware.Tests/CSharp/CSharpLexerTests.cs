/*
 * Runs CSharpLexer through a MergableLexerCoordinator over plain strings and checks the token ids,
 * lengths, offsets and lexical states it produces. For some tokens it also pins the raw id
 * numbers. It checks CSharpTokenId's keyword and operator classification helpers as well. Lex
 * collects each token up to the first one whose id is -1.
 */
using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.CSharp.Implementation;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Lexing.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.CSharp {

	public class CSharpLexerTests {

		private static List<IToken> Lex(string text) {
			MergableLexerCoordinator coordinator = MergableLexerCoordinator.Create(new StringTextBufferReader(text), new CSharpLexer());
			List<IToken> tokens = new List<IToken>();
			// The loop stops at the first token with id -1 and leaves it out, so the lists hold
			// only the text's own tokens.
			for (IToken token = coordinator.GetNextToken(); token.Id != -1; token = coordinator.GetNextToken())
				tokens.Add(token);
			return tokens;
		}

		[Fact]
		public void SnippetLexesIntoTokenIdsAndLexicalStates() {
			const int Normal = CSharpLexicalStateId.Normal, Doc = CSharpLexicalStateId.DocumentationComment, Pre = CSharpLexicalStateId.Preprocessor;
			// The snippet moves through three lexical states; the documentation comment and the
			// #region line each end with a line terminator token still in their own state, and
			// only the tokens after it are in the normal state.
			var tokens = Lex("/// <summary>x</summary>\n#region R\nvar s = @\"a\"\"b\"; // c\nx >>= 0x1F;");

			var expected = new[] {
				new[] { CSharpTokenId.DocumentationCommentDelimiter, Doc }, new[] { CSharpTokenId.WhiteSpace, Doc }, new[] { CSharpTokenId.DocumentationCommentTag, Doc },
				new[] { CSharpTokenId.DocumentationCommentText, Doc }, new[] { CSharpTokenId.DocumentationCommentTag, Doc }, new[] { CSharpTokenId.LineTerminator, Doc },
				new[] { CSharpTokenId.Hash, Pre }, new[] { CSharpTokenId.PreprocessorKeyword, Pre }, new[] { CSharpTokenId.WhiteSpace, Pre },
				new[] { CSharpTokenId.PreprocessorText, Pre }, new[] { CSharpTokenId.LineTerminator, Pre },
				new[] { CSharpTokenId.Var, Normal }, new[] { CSharpTokenId.WhiteSpace, Normal }, new[] { CSharpTokenId.Identifier, Normal }, new[] { CSharpTokenId.WhiteSpace, Normal },
				new[] { CSharpTokenId.Assignment, Normal }, new[] { CSharpTokenId.WhiteSpace, Normal }, new[] { CSharpTokenId.VerbatimStringLiteral, Normal },
				new[] { CSharpTokenId.SemiColon, Normal }, new[] { CSharpTokenId.WhiteSpace, Normal }, new[] { CSharpTokenId.EndOfLineComment, Normal },
				new[] { CSharpTokenId.LineTerminator, Normal },
				new[] { CSharpTokenId.Identifier, Normal }, new[] { CSharpTokenId.WhiteSpace, Normal }, new[] { CSharpTokenId.RightShiftAssignment, Normal },
				new[] { CSharpTokenId.WhiteSpace, Normal }, new[] { CSharpTokenId.NumberLiteralHex, Normal }, new[] { CSharpTokenId.SemiColon, Normal },
			};
			// Tokens are compared as (id, lexical state) pairs in source order, so a token
			// dropped, merged or split anywhere fails the whole comparison; ">>=" must come out as
			// one RightShiftAssignment token.
			Assert.Equal(expected, tokens.Select(t => new[] { t.Id, t.LexicalStateId }).ToArray());
			// The numbers of the documentation comment tokens and of their lexical state
			Assert.Equal(new[] { 10017, 10000, 10018, 10019, 10018 }, tokens.Take(5).Select(t => t.Id).ToArray());
			Assert.All(tokens.Take(5), t => Assert.Equal(10001, t.LexicalStateId));
			// Index 17 is the verbatim string, after six documentation comment tokens, five
			// preprocessor tokens, then var, space, s, space, = and space; its offsets must cut
			// the doubled quote out as part of one token.
			Assert.Equal("@\"a\"\"b\"", "/// <summary>x</summary>\n#region R\nvar s = @\"a\"\"b\"; // c\nx >>= 0x1F;".Substring(tokens[17].StartOffset, tokens[17].Length));
		}

		[Theory]
		[InlineData("1.5f", CSharpTokenId.NumberLiteralReal, 4)]
		[InlineData("10UL", CSharpTokenId.NumberLiteralDecimal, 4)]
		[InlineData("1.ToString()", CSharpTokenId.NumberLiteralDecimal, 1)]
		[InlineData("1e-3", CSharpTokenId.NumberLiteralReal, 4)]
		[InlineData("@class", CSharpTokenId.Identifier, 6)]
		[InlineData("'\\''", CSharpTokenId.CharacterLiteral, 4)]
		[InlineData("\"a\\\"b\" x", CSharpTokenId.StringLiteral, 6)]
		[InlineData("/* a\nb */x", CSharpTokenId.MultiLineComment, 9)]
		[InlineData("//// x", CSharpTokenId.EndOfLineComment, 6)]
		[InlineData(">>", CSharpTokenId.GreaterThan, 1)]
		[InlineData("??", CSharpTokenId.NullCoalescing, 2)]
		[InlineData("=>", CSharpTokenId.Lambda, 2)]
		[InlineData("->", CSharpTokenId.PointerMemberAccess, 2)]
		[InlineData("::", CSharpTokenId.DoubleColon, 2)]
		// The numbers that the editor add-on's completion compares tokens and lexical states with
		[InlineData("from", 10026, 4)]
		[InlineData(" \t\n", 10000, 2)]
		[InlineData("// c", 10015, 4)]
		[InlineData("/* c */", 10016, 7)]
		[InlineData("=", 10122, 1)]
		[InlineData("return", 10080, 6)]
		public void FirstTokenHasIdAndLength(string text, int id, int length) {
			// Only the first token is checked, so trailing text shows where a token stops:
			// "1.ToString()" gives a decimal of length 1, ">>" gives a single GreaterThan of
			// length 1, four slashes stay an end-of-line comment, and escaped quotes stay inside
			// their literals.
			IToken token = Lex(text).First();
			Assert.Equal(id, token.Id);
			Assert.Equal(length, token.Length);
			Assert.Equal(10000, token.LexicalStateId);
		}

		[Fact]
		public void KeywordsAreClassifiedApartFromOperatorsAmongThem() {
			// Contextual words such as from and yield count as keywords, assignment counts as an
			// operator and not a keyword, and an identifier is not a keyword.
			Assert.True(CSharpTokenId.IsKeywordClassificationType(CSharpTokenId.From));
			Assert.True(CSharpTokenId.IsKeywordClassificationType(CSharpTokenId.Yield));
			Assert.False(CSharpTokenId.IsKeywordClassificationType(CSharpTokenId.Assignment));
			Assert.True(CSharpTokenId.IsOperatorClassificationType(CSharpTokenId.Assignment));
			Assert.False(CSharpTokenId.IsKeywordClassificationType(CSharpTokenId.Identifier));
		}

	}

}
