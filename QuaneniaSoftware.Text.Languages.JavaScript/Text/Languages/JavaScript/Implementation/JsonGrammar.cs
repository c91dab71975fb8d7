/*
 * Parses JSON text using the JavaScript token IDs, so the tree it builds is made of JavaScript AST
 * nodes. The constructor builds the terminals first, then the non-terminals, and only then the
 * productions, because value, objectValue and arrayValue refer to each other recursively. The
 * Document root accepts exactly one value. Each value becomes an ObjectInitializerExpression, an
 * ArrayInitializerExpression or a LiteralExpression. A LiteralExpression's Kind records the sort
 * of literal and its StringValue holds the token text. In objects and arrays, the labeled "first"
 * item and the "rest" items after each comma are merged into one collection by
 * AddToCollectionProperty.
 */
using QuaneniaSoftware.Products.Text.Addons.JavaScript;
using QuaneniaSoftware.Text.Languages.JavaScript.Ast;
using QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation {
	/// <summary>
	/// Represents an LL(k) grammar for JSON, which builds JavaScript object, array and literal expressions.
	/// </summary>
	public class JsonGrammar : Grammar {

		/// <summary>
		/// Initializes a new instance of the <see cref="JsonGrammar"/> class.
		/// </summary>
		public JsonGrammar() : base("JSON") {

			// Initialize the terminals
			JavaScriptTokenId tokenId = new JavaScriptTokenId();
			// Each terminal pairs a JavaScriptTokenId constant with the key that GetKey returns
			// for it. GetKey is an instance method, which is why a tokenId instance is created
			// above. The ErrorAlias is fetched from the string resources and given the punctuation
			// text as its argument.
			Terminal @openCurlyBrace = new Terminal(JavaScriptTokenId.OpenCurlyBrace, tokenId.GetKey(JavaScriptTokenId.OpenCurlyBrace)) { ErrorAlias = SR.GetString(SRName.JavaScriptPunctuationErrorAlias, "{") };
			Terminal @closeCurlyBrace = new Terminal(JavaScriptTokenId.CloseCurlyBrace, tokenId.GetKey(JavaScriptTokenId.CloseCurlyBrace)) { ErrorAlias = SR.GetString(SRName.JavaScriptPunctuationErrorAlias, "}") };
			Terminal @openSquareBrace = new Terminal(JavaScriptTokenId.OpenSquareBrace, tokenId.GetKey(JavaScriptTokenId.OpenSquareBrace)) { ErrorAlias = SR.GetString(SRName.JavaScriptPunctuationErrorAlias, "[") };
			Terminal @closeSquareBrace = new Terminal(JavaScriptTokenId.CloseSquareBrace, tokenId.GetKey(JavaScriptTokenId.CloseSquareBrace)) { ErrorAlias = SR.GetString(SRName.JavaScriptPunctuationErrorAlias, "]") };
			Terminal @comma = new Terminal(JavaScriptTokenId.Comma, tokenId.GetKey(JavaScriptTokenId.Comma)) { ErrorAlias = SR.GetString(SRName.JavaScriptPunctuationErrorAlias, ",") };
			Terminal @colon = new Terminal(JavaScriptTokenId.Colon, tokenId.GetKey(JavaScriptTokenId.Colon)) { ErrorAlias = SR.GetString(SRName.JavaScriptPunctuationErrorAlias, ":") };
			// Keywords use the keyword alias resource with the keyword's own text, so true, false
			// and null each get distinct wording.
			Terminal @keywordFalse = new Terminal(JavaScriptTokenId.KeywordFalse, tokenId.GetKey(JavaScriptTokenId.KeywordFalse)) { ErrorAlias = SR.GetString(SRName.JavaScriptKeywordErrorAlias, "false") };
			Terminal @keywordNull = new Terminal(JavaScriptTokenId.KeywordNull, tokenId.GetKey(JavaScriptTokenId.KeywordNull)) { ErrorAlias = SR.GetString(SRName.JavaScriptKeywordErrorAlias, "null") };
			Terminal @keywordTrue = new Terminal(JavaScriptTokenId.KeywordTrue, tokenId.GetKey(JavaScriptTokenId.KeywordTrue)) { ErrorAlias = SR.GetString(SRName.JavaScriptKeywordErrorAlias, "true") };
			// The literal aliases take no argument. Only decimal integers and reals count as
			// numbers here, so other numeric token IDs match no value production.
			Terminal @literalDecimalInteger = new Terminal(JavaScriptTokenId.LiteralDecimalInteger, tokenId.GetKey(JavaScriptTokenId.LiteralDecimalInteger)) { ErrorAlias = SR.GetString(SRName.JavaScriptLiteralDecimalIntegerErrorAlias) };
			Terminal @literalReal = new Terminal(JavaScriptTokenId.LiteralReal, tokenId.GetKey(JavaScriptTokenId.LiteralReal)) { ErrorAlias = SR.GetString(SRName.JavaScriptLiteralRealErrorAlias) };
			// Double-quoted strings are the only string terminal. Text lexed as any other string
			// token ID is rejected as a value or member name.
			Terminal @literalDoubleQuoteString = new Terminal(JavaScriptTokenId.LiteralDoubleQuoteString, tokenId.GetKey(JavaScriptTokenId.LiteralDoubleQuoteString)) { ErrorAlias = SR.GetString(SRName.JavaScriptLiteralDoubleQuoteStringErrorAlias) };

			// Initialize the non-terminals
			this.Root = new NonTerminal("Document");
			// Value, Member and MemberName have error aliases, while Document, Object and Array do
			// not. Member and MemberName share the property-name alias, so an error at either
			// position reads the same.
			NonTerminal value = new NonTerminal("Value") { ErrorAlias = SR.GetString(SRName.JavaScriptExpressionErrorAlias) };
			NonTerminal objectValue = new NonTerminal("Object");
			NonTerminal member = new NonTerminal("Member") { ErrorAlias = SR.GetString(SRName.JavaScriptPropertyNameErrorAlias) };
			NonTerminal memberName = new NonTerminal("MemberName") { ErrorAlias = SR.GetString(SRName.JavaScriptPropertyNameErrorAlias) };
			NonTerminal arrayValue = new NonTerminal("Array");

			// document
			//    : value
			//    ;
			this.Root.Production = value["v"] > AstFrom("v");

			// value
			//    : object | array | string | number | 'true' | 'false' | 'null'
			//    ;
			value.Production =
				objectValue["v"] > AstFrom("v") |
				arrayValue["v"] > AstFrom("v") |
				@literalDoubleQuoteString["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.DoubleQuoteString).SetProperty(l => l.StringValue, AstFrom("v")) |
				@literalDecimalInteger["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.DecimalInteger).SetProperty(l => l.StringValue, AstFrom("v")) |
				@literalReal["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.Real).SetProperty(l => l.StringValue, AstFrom("v")) |
				@keywordTrue["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.Boolean).SetProperty(l => l.StringValue, AstFrom("v")) |
				@keywordFalse["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.Boolean).SetProperty(l => l.StringValue, AstFrom("v")) |
				@keywordNull["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.Null).SetProperty(l => l.StringValue, AstFrom("v"));

			// object
			//    : '{' (member (',' member)*)? '}'
			//    ;
			objectValue.Production =
				(
					@openCurlyBrace +
					(member["first"] + (@comma + member["m"] > AstFrom("m")).ZeroOrMore().SetLabel("rest")).Optional() +
					@closeCurlyBrace.OnErrorContinue()
				) > Ast<ObjectInitializerExpression>().AddToCollectionProperty(o => o.Members, AstFrom("first"), AstChildrenFrom("rest"));

			// member
			//    : string ':' value
			//    ;
			member.Production =
				(
					memberName["name"] + @colon + value["v"]
				) > Ast<PropertyDeclaration>()
					.SetProperty(p => p.Name, AstFrom("name"))
					.SetProperty(p => p.Initializer, AstFrom("v"));
			// A member name accepts only a double-quoted string and builds the same
			// DoubleQuoteString LiteralExpression that a string value gets. For example, in {"a":
			// 1} the PropertyDeclaration's Name is the literal for "a" and its Initializer is a
			// DecimalInteger literal. An unquoted key matches no production here.
			memberName.Production =
				@literalDoubleQuoteString["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.DoubleQuoteString).SetProperty(l => l.StringValue, AstFrom("v"));

			// array
			//    : '[' (value (',' value)*)? ']'
			//    ;
			arrayValue.Production =
				(
					@openSquareBrace +
					(value["first"] + (@comma + value["e"] > AstFrom("e")).ZeroOrMore().SetLabel("rest")).Optional() +
					@closeSquareBrace.OnErrorContinue()
				) > Ast<ArrayInitializerExpression>().AddToCollectionProperty(a => a.Initializers, AstFrom("first"), AstChildrenFrom("rest"));
		}
	}
}
