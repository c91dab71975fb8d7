using System;
using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.JavaScript;
using QuaneniaSoftware.Text.Languages.JavaScript.Ast;
using QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.JavaScript {

	/// <summary>
	/// The JSON lexer and grammar parse a JSON document into object, array and literal expressions, and report a
	/// malformed one.
	/// </summary>
	[Collection("AmbientParseRequestDispatcher")]
	public class JsonParserTests {

		private static IJsonParseData Parse(string text) {
			CodeDocument document = JavaScriptTestLanguage.CreateJsonDocument(text);
			return (IJsonParseData)document.ParseData;
		}

		/// <summary>
		/// A document gives its objects with their members, its arrays and its literals by kind (a fraction is a real
		/// number), and no errors.
		/// </summary>
		[Fact]
		public void DocumentParsesIntoTheTree() {
			IJsonParseData data = Parse("{\"a\": [1, 2.5, -3e2, true, null], \"b\": {\"c\": \"d\"}}");

			Assert.Empty(data.Errors);
			ObjectInitializerExpression root = (ObjectInitializerExpression)data.Ast;
			Assert.Equal(new[] { "\"a\"", "\"b\"" }, root.Members.Select(m => ((LiteralExpression)m.Name).StringValue));
			ArrayInitializerExpression array = (ArrayInitializerExpression)root.Members[0].Initializer;
			Assert.Equal(new[] { LiteralExpressionKind.DecimalInteger, LiteralExpressionKind.Real, LiteralExpressionKind.Real, LiteralExpressionKind.Boolean, LiteralExpressionKind.Null },
				array.Initializers.Select(i => ((LiteralExpression)i).Kind));
			ObjectInitializerExpression inner = (ObjectInitializerExpression)root.Members[1].Initializer;
			Assert.Equal("\"d\"", ((LiteralExpression)inner.Members.Single().Initializer).StringValue);
		}

		/// <summary>
		/// A malformed document is reported where it goes wrong.
		/// </summary>
		[Theory]
		[InlineData("{\"a\": 1 \"b\": 2}", "ParseErrorTerminalExpected:JavaScriptPunctuationErrorAlias:}", 8)]
		[InlineData("{\"a\": -}", "ParseErrorNonTerminalExpected:JavaScriptExpressionErrorAlias:{0}", 5)]
		[InlineData("[1, 2", "ParseErrorTerminalExpected:JavaScriptPunctuationErrorAlias:]", 5)]
		public void MalformedDocumentIsReported(string text, string expectedError, int expectedCharacter) {
			IJsonParseData data = Parse(text);

			Assert.Contains(data.Errors, e => (e.Description == expectedError) && (e.PositionRange.StartPosition.Character == expectedCharacter));
		}

	}

}
