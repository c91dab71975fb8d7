using System;
using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.JavaScript;
using QuaneniaSoftware.Text.Languages.JavaScript.Ast;
using QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.JavaScript.Implementation;
using QuaneniaSoftware.Text.Lexing;
using Xunit;

namespace QuaneniaSoftware.Tests.JavaScript {

	/// <summary>
	/// The JavaScript lexer and grammar parse JavaScript into its syntax tree, with errors and automatic semicolon insertion.
	/// </summary>
	[Collection("AmbientParseRequestDispatcher")]
	public class JavaScriptParserTests {

		private static IJavaScriptParseData Parse(string text) {
			CodeDocument document = JavaScriptTestLanguage.CreateJavaScriptDocument(text);
			return (IJavaScriptParseData)document.ParseData;
		}

		/// <summary>
		/// A function with statements and an object literal gives the tree of its declarations, statements and
		/// expressions, no errors (the statements without semicolons end at their line or block end), and the symbol table
		/// of the names it uses.
		/// </summary>
		[Fact]
		public void FunctionWithStatementsAndObjectLiteralParsesIntoTheTree() {
			IJavaScriptParseData data = Parse("function f(a, b) {\n\tvar o = { x: 1, 'y': a + b * 2 };\n\tif (a > b) return o.x;\n\tfor (var i = 0; i < 3; i++) { o.y += i }\n\treturn f(o)\n}\n");

			Assert.Empty(data.Errors);
			FunctionDeclaration function = (FunctionDeclaration)((CompilationUnit)data.Ast).SourceElements.Single();
			Assert.Equal("f", function.Name.Text);
			Assert.Equal(new[] { "a", "b" }, function.Parameters.Select(p => p.Name.Text));
			Assert.Equal(new[] { typeof(VariableStatement), typeof(IfStatement), typeof(ForStatement), typeof(ReturnStatement) }, function.Body.SourceElements.Select(e => e.GetType()));

			ObjectInitializerExpression objectLiteral = (ObjectInitializerExpression)((VariableStatement)function.Body.SourceElements[0]).Declarations.Single().Initializer;
			Assert.Equal("x", ((SimpleName)objectLiteral.Members[0].Name).Text);
			Assert.Equal("'y'", ((LiteralExpression)objectLiteral.Members[1].Name).StringValue);
			BinaryOperatorExpression sum = (BinaryOperatorExpression)objectLiteral.Members[1].Initializer;
			Assert.Equal(OperatorKind.Addition, sum.Operator);
			Assert.Equal(OperatorKind.Multiplication, ((BinaryOperatorExpression)sum.RightExpression).Operator);

			ForStatement forStatement = (ForStatement)function.Body.SourceElements[2];
			Assert.IsType<VariableDeclarationExpression>(forStatement.InitializerExpression);
			Assert.Equal(OperatorKind.PostIncrement, ((UnaryOperatorExpression)forStatement.IteratorExpression).Operator);
			AssignmentExpression assignment = (AssignmentExpression)((ExpressionStatement)((BlockStatement)forStatement.ChildStatement).ChildStatements.Single()).Expression;
			Assert.Equal(OperatorKind.Addition, assignment.Operator);
			Assert.IsType<MemberAccess>(assignment.LeftExpression);

			InvocationExpression call = (InvocationExpression)((ReturnStatement)function.Body.SourceElements[3]).Expression;
			Assert.Equal("f", ((SimpleName)call.TargetExpression).Text);
			Assert.Equal(4, data.SymbolTable.Symbols.Single(s => s.Name == "o").UsageCount);
		}

		/// <summary>
		/// A line break ends a statement that lacks its semicolon; after "return" it ends the statement, and it keeps
		/// "++" from applying to the expression before it.
		/// </summary>
		[Fact]
		public void LineBreakInsertsSemicolon() {
			IJavaScriptParseData data = Parse("x = 1\ny = 2\nreturn\nz\na\n++b");

			Assert.Empty(data.Errors);
			IList<SourceElement> statements = ((CompilationUnit)data.Ast).SourceElements;
			Assert.Equal(6, statements.Count);
			Assert.Null(((ReturnStatement)statements[2]).Expression);
			Assert.IsType<SimpleName>(((ExpressionStatement)statements[4]).Expression);
			Assert.Equal(OperatorKind.PreIncrement, ((UnaryOperatorExpression)((ExpressionStatement)statements[5]).Expression).Operator);
		}

		/// <summary>
		/// Operators of one level associate to the left, and bind tighter than those of a looser level; assignments
		/// associate to the right.
		/// </summary>
		[Fact]
		public void OperatorsAssociateByTheirLevel() {
			IJavaScriptParseData data = Parse("x = y = a - b - c * d;");

			AssignmentExpression outer = (AssignmentExpression)((ExpressionStatement)((CompilationUnit)data.Ast).SourceElements.Single()).Expression;
			BinaryOperatorExpression difference = (BinaryOperatorExpression)((AssignmentExpression)outer.RightExpression).RightExpression;
			Assert.Equal(OperatorKind.Subtraction, difference.Operator);
			Assert.Equal(OperatorKind.Subtraction, ((BinaryOperatorExpression)difference.LeftExpression).Operator);
			Assert.Equal(OperatorKind.Multiplication, ((BinaryOperatorExpression)difference.RightExpression).Operator);
		}

		/// <summary>
		/// Faults are reported with the error their rule gives, and the parse goes on after them.
		/// </summary>
		[Theory]
		[InlineData("a + b = c;", "JavaScriptParseErrorInvalidAssignmentExpressionTarget:{0}")]
		[InlineData("for (var a, b in o) {}", "JavaScriptParseErrorInvalidForInElementExpression:{0}")]
		[InlineData("for (a + b in o) {}", "JavaScriptParseErrorInvalidForInElementExpression:{0}")]
		[InlineData("a b;", "ParseErrorTerminalExpected:JavaScriptPunctuationErrorAlias:;")]
		[InlineData("var = 3;\nx = 1;", "ParseErrorTerminalExpected:JavaScriptIdentifierErrorAlias:{0}")]
		public void FaultIsReported(string text, string expectedError) {
			IJavaScriptParseData data = Parse(text);

			Assert.Equal(expectedError, data.Errors.First().Description);
		}

		/// <summary>
		/// Recovery from a fault inside a block stops at the block's closing brace, so the declarations after it are kept.
		/// </summary>
		[Fact]
		public void RecoveryInBlockStopsAtItsClosingBrace() {
			IJavaScriptParseData data = Parse("function f() {\n\tvar = 3\n}\nfunction g() {\n\treturn 1;\n}\n");

			Assert.Equal(new[] { "f", "g" }, ((CompilationUnit)data.Ast).SourceElements.Select(e => ((FunctionDeclaration)e).Name.Text));
		}

		/// <summary>
		/// The lexer tells a regular expression from a division by what comes before the slash, and reads numbers,
		/// strings, comments, keywords and the longest operator.
		/// </summary>
		[Theory]
		[InlineData("a / b", new[] { JavaScriptTokenId.Identifier, JavaScriptTokenId.OperatorDivision, JavaScriptTokenId.Identifier })]
		[InlineData("x = /a+[/]b/g;", new[] { JavaScriptTokenId.Identifier, JavaScriptTokenId.OperatorAssignment, JavaScriptTokenId.LiteralRegularExpression, JavaScriptTokenId.SemiColon })]
		[InlineData("return /a/", new[] { JavaScriptTokenId.KeywordReturn, JavaScriptTokenId.LiteralRegularExpression })]
		[InlineData("0x1F 10 1.5e3 .5", new[] { JavaScriptTokenId.LiteralHexadecimalInteger, JavaScriptTokenId.LiteralDecimalInteger, JavaScriptTokenId.LiteralReal, JavaScriptTokenId.LiteralReal })]
		[InlineData("'a\\'b' \"c\"", new[] { JavaScriptTokenId.LiteralSingleQuoteString, JavaScriptTokenId.LiteralDoubleQuoteString })]
		[InlineData("// c\n/* d */", new[] { JavaScriptTokenId.CommentSingleLine, JavaScriptTokenId.LineTerminator, JavaScriptTokenId.CommentMultiLine })]
		[InlineData("a >>>= b !== c", new[] { JavaScriptTokenId.Identifier, JavaScriptTokenId.OperatorZeroFillRightShiftAssignment, JavaScriptTokenId.Identifier, JavaScriptTokenId.OperatorStrictInequality, JavaScriptTokenId.Identifier })]
		[InlineData("instanceof $x", new[] { JavaScriptTokenId.KeywordInstanceOf, JavaScriptTokenId.Identifier })]
		public void TextIsLexed(string text, int[] expectedTokenIds) {
			CodeDocument document = JavaScriptTestLanguage.CreateJavaScriptDocument(text);
			ITextSnapshotReader reader = document.CurrentSnapshot.GetReader(0);
			List<int> tokenIds = new List<int>();
			while (!reader.IsAtSnapshotEnd) {
				IToken token = reader.ReadToken();
				if (token == null)
					break;
				if (token.Id != JavaScriptTokenId.Whitespace)
					tokenIds.Add(token.Id);
			}

			Assert.Equal(expectedTokenIds, tokenIds);
		}

	}

}
