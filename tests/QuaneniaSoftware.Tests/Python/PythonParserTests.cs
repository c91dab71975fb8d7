/*
 * Tests the Python parser on whole modules and on single expressions. Parse sets the message
 * strings, loads the text into a CodeDocument, builds a ParseRequest over the same text with that
 * document's current snapshot, and returns the parser's result as IPythonParseData. The tests then
 * check the shape of the tree and the errors it reports. Every test sets the strings before
 * parsing, either directly or through Parse, so that each error description begins with its key
 * name. PythonResolutionTests calls the same Parse and SetStrings.
 */
using System;
using System.Linq;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.Python;
using QuaneniaSoftware.Text.Languages.Python.Ast;
using QuaneniaSoftware.Text.Languages.Python.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
using Xunit;
using PythonSR = QuaneniaSoftware.Products.Text.Addons.Python.SR;
using PythonSRName = QuaneniaSoftware.Products.Text.Addons.Python.SRName;

namespace QuaneniaSoftware.Tests.Python {

	/// <summary>
	/// Parsing of Python source into its tree, with errors.
	/// </summary>
	public class PythonParserTests {

		/// <summary>
		/// The string tables cannot be loaded on Linux: each message is its key, with its arguments after a colon
		/// (the LL parser's strings only where no other test has set them).
		/// </summary>
		internal static void SetStrings() {
			// Each message becomes its own enum name followed by ":{0}", so
			// ParseErrorMissingClosingQuote reads "ParseErrorMissingClosingQuote:{0}", and a test
			// can match an error by its prefix.
			foreach (PythonSRName name in Enum.GetValues(typeof(PythonSRName)))
				PythonSR.SetCustomString(name.ToString(), name + ":{0}");
			LLParser.LLParserTests.SetStrings();
		}

		internal static IPythonParseData Parse(PythonVersion version, string text) {
			SetStrings();
			var document = new CodeDocument();
			document.SetText(text);
			var parser = new PythonParser(version);
			// The request has a null target, and Parse is called directly rather than through a
			// dispatcher, so the parse data comes back only as the return value of this call.
			var request = new ParseRequest("test", new StringTextBufferReader(text), parser, null) { Snapshot = document.CurrentSnapshot };
			return (IPythonParseData)parser.Parse(request);
		}

		// The last line has no newline, which the end of a document does not need
		private const string Module =
			"import os.path as osp, sys\n" +
			"\n" +
			"class Greeter(object):\n" +
			"    def greet(self, name='you'):\n" +
			"        return 'Hello ' + name\n" +
			"\n" +
			"def main(*args):\n" +
			"    g = Greeter()\n" +
			"    x = (yield)\n" +
			"    PRINT";

		[Theory]
		[InlineData(PythonVersion.Version2, "print g.greet()")]
		[InlineData(PythonVersion.Version3, "print(g.greet())")]
		public void ParsesModuleWithClassFunctionAndImport(PythonVersion version, string printLine) {
			// PRINT becomes the version's form of printing: the statement "print g.greet()" for
			// Python 2, and the call "print(g.greet())" for Python 3.
			var data = Parse(version, Module.Replace("PRINT", printLine));

			// Errors may be null when the parser reports nothing, so null counts as no errors.
			Assert.Empty(data.Errors ?? Enumerable.Empty<IParseError>());
			var unit = Assert.IsType<CompilationUnit>(data.Ast);
			// The three statements are the import, the class and main; blank lines add none.
			Assert.Equal(3, unit.Statements.Count);

			var import = Assert.IsType<ImportStatement>(unit.Statements[0]);
			// Original keeps the dotted name as written, and Binding keeps the "as" alias of the
			// first name.
			Assert.Equal(new[] { "os.path", "sys" }, import.ModuleNames.Select(n => n.Original));
			Assert.Equal("osp", import.ModuleNames[0].Binding);

			var classDecl = Assert.IsType<ClassDeclaration>(unit.Statements[1]);
			Assert.Equal("Greeter", classDecl.Name.Text);
			var method = Assert.IsType<FunctionDeclaration>(Assert.Single(classDecl.Body.ChildStatements));
			Assert.Same(classDecl, method.DeclaringClass);
			Assert.Equal(new[] { "self", "name" }, method.Parameters.Select(p => p.Name.Text));

			var main = Assert.IsType<FunctionDeclaration>(unit.Statements[2]);
			var last = main.Body.ChildStatements.Last();
			// The same last line gives a PrintStatement under Python 2 and an expression statement
			// wrapping a call under Python 3.
			if (version == PythonVersion.Version2)
				Assert.IsType<PrintStatement>(last);
			else
				Assert.IsType<InvocationExpression>(Assert.IsType<ExpressionStatement>(last).Expression);
		}

	
		/// <summary>
		/// Positions are zero-based. "def f(self)" is 11 characters, so character 11 is the end of
		/// the line, where the colon is missing. In "    def f():" character 10 is the ")" of the
		/// empty parameter list. "x = 'abc" is 8 characters long.
		/// </summary>
		[Theory]
		[InlineData("def f(self)\n    pass\nx = 1\n", 0, 11, "ParseErrorTerminalExpected")]
		[InlineData("class A:\n    def f():\n        pass\n", 1, 10, "ParseErrorMissingMethodParameter")]
		[InlineData("x = 'abc\ny = 2\n", 0, 8, "ParseErrorMissingClosingQuote")]
		public void ReportsSyntaxErrorAtItsPlace(string text, int line, int character, string key) {
			var data = Parse(PythonVersion.Version3, text);

			// Each case must produce exactly one error, so recovery must not add further errors.
			var error = Assert.Single(data.Errors);
			Assert.StartsWith(key, error.Description);
			Assert.Equal(line, error.PositionRange.StartPosition.Line);
			Assert.Equal(character, error.PositionRange.StartPosition.Character);
			// Parsing goes on after the error
			Assert.NotEmpty(((CompilationUnit)data.Ast).Statements);
		}

		[Fact]
		public void ParsesExpressionsWithPrecedenceAndLeftAssociativity() {
			SetStrings();
			// ParseExpression parses without a document, but the strings are still set first.
			var data = PythonParser.ParseExpression(PythonVersion.Version3, "a - b - c * d");

			// "a - b - c * d" groups as (a - b) - (c * d): subtraction is at the root, its left
			// side is a - b, and the multiplication forms its right side.
			var minus = Assert.IsType<BinaryOperatorExpression>(data.Ast);
			Assert.Equal(OperatorKind.Subtraction, minus.Operator);
			Assert.IsType<BinaryOperatorExpression>(minus.LeftExpression);
			Assert.Equal(OperatorKind.Multiplication, Assert.IsType<BinaryOperatorExpression>(minus.RightExpression).Operator);
		}

		/// <summary>
		/// Trailers after a subscription are chained onto it.
		/// </summary>
		[Fact]
		public void ParsesTrailersAfterSubscription() {
			SetStrings();
			var data = PythonParser.ParseExpression(PythonVersion.Version3, "a[0].b");

			// In "a[0].b" the attribute access is outermost, and its target is the subscription
			// a[0].
			var attribute = Assert.IsType<AttributeReferenceExpression>(data.Ast);
			Assert.Equal("b", attribute.Name.Text);
			var subscription = Assert.IsType<SubscriptionExpression>(attribute.TargetExpression);
			Assert.Equal("a", Assert.IsType<SimpleName>(subscription.TargetExpression).Text);
		}

		/// <summary>
		/// A chain of operators of one level groups from the left however long it is.
		/// </summary>
		[Fact]
		public void GroupsALongChainOfOneLevelFromTheLeft() {
			SetStrings();
			var data = PythonParser.ParseExpression(PythonVersion.Version3, "a - b - c - d");

			// ((a - b) - c) - d
			var outer = Assert.IsType<BinaryOperatorExpression>(data.Ast);
			Assert.Equal("d", Assert.IsType<SimpleName>(outer.RightExpression).Text);
			// Each step down the left side removes the rightmost operand: d, then c, and finally a
			// and b.
			var middle = Assert.IsType<BinaryOperatorExpression>(outer.LeftExpression);
			Assert.Equal("c", Assert.IsType<SimpleName>(middle.RightExpression).Text);
			var inner = Assert.IsType<BinaryOperatorExpression>(middle.LeftExpression);
			Assert.Equal(new[] { "a", "b" }, new[] { inner.LeftExpression, inner.RightExpression }.Select(e => Assert.IsType<SimpleName>(e).Text));
		}

	}

}
