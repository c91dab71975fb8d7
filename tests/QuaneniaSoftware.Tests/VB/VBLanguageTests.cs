/*
 * Checks the VB language end to end, from raw token ids and their lexical states, through
 * classification tags from the syntax language's tagger, to the parsed syntax tree, parse errors
 * and the caret context. Two helpers feed the tests: one reads every token id from a string and
 * one parses a string into parse data. The token tests compare whole id sequences, so any extra or
 * merged token fails them. The tree tests walk the resulting nodes by type and position, so they
 * depend on the order in which the parser adds members and statements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.Text.Languages.VB.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
using QuaneniaSoftware.Text.Tagging;
using Xunit;

namespace QuaneniaSoftware.Tests.VB {

	/// <summary>
	/// Lexing, highlighting and parsing of VB source.
	/// </summary>
	public class VBLanguageTests {

		/// <summary>
		/// Collects the id of every token, in order, until the reader reaches the end, with nothing
		/// filtered out, so whitespace, line terminators and comments appear in the list too.
		/// </summary>
		private static List<int> ReadAllTokenIds(string text) {
			// A plain mergable reader keeps whitespace and comments
			var reader = new MergableTokenReader(new StringTextBufferReader(text), new VBLexer());
			reader.Initialize();
			var ids = new List<int>();
			while (!reader.IsAtEnd) {
				ids.Add(reader.LookAheadToken.Id);
				reader.Advance();
			}
			return ids;
		}

		/// <summary>
		/// Parses text with the VB parser; the request carries the document's snapshot alongside a
		/// reader over the same string.
		/// </summary>
		private static IDotNetParseData Parse(string text) {
			LLParser.LLParserTests.SetStrings();
			var document = new CodeDocument();
			document.SetText(text);
			var parser = new VBParser();
			var request = new ParseRequest("test", new StringTextBufferReader(text), parser, null) { Snapshot = document.CurrentSnapshot };
			// The result is read as .NET parse data for its tree; tests cast the same object to
			// IParseErrorProvider to read its errors.
			return (IDotNetParseData)parser.Parse(request);
		}

		[Fact]
		public void LexesKeywordsLiteralsContinuationsAndComments() {
			// Traced: "&HFF&" is one LongLiteral, " _\n" gives Whitespace then LineContinuation
			// with no LineTerminator after it, "REM all" is one RemComment, and "\"a\"\"b\"c" with
			// its doubled quote is one CharacterLiteral. The text has no final line break, so the
			// list ends on that literal.
			var ids = ReadAllTokenIds("Dim x As Long = &HFF& _\n + 1.5 ' note\nREM all\nx <<= \"a\"\"b\"c");

			Assert.Equal(new[] {
				VBTokenId.Dim, VBTokenId.Whitespace, VBTokenId.Identifier, VBTokenId.Whitespace, VBTokenId.As, VBTokenId.Whitespace,
				VBTokenId.Long, VBTokenId.Whitespace, VBTokenId.Equality, VBTokenId.Whitespace, VBTokenId.LongLiteral, VBTokenId.Whitespace,
				VBTokenId.LineContinuation, VBTokenId.Whitespace, VBTokenId.Addition, VBTokenId.Whitespace, VBTokenId.DoubleLiteral,
				VBTokenId.Whitespace, VBTokenId.SingleLineComment, VBTokenId.LineTerminator,
				VBTokenId.RemComment, VBTokenId.LineTerminator,
				VBTokenId.Identifier, VBTokenId.Whitespace, VBTokenId.LeftShiftAssignment, VBTokenId.Whitespace, VBTokenId.CharacterLiteral
			}, ids);
		}

		[Fact]
		public void LexesDocumentationCommentsAndDirectivesInTheirStates() {
			// A documentation comment line yields delimiter, text (" "), tag ("<summary>"), text
			// ("Hi") and tag ("</summary>"); its line terminator still belongs to that state, and
			// "End" returns to the default state.
			var reader = new MergableTokenReader(new StringTextBufferReader("''' <summary>Hi</summary>\n#Region \"A\"\nEnd"), new VBLexer());
			reader.Initialize();
			var tokens = new List<Tuple<int, int>>();
			while (!reader.IsAtEnd) {
				tokens.Add(Tuple.Create(reader.LookAheadToken.Id, reader.LookAheadToken.LexicalStateId));
				reader.Advance();
			}

			Assert.Equal(new[] {
				Tuple.Create(VBTokenId.DocumentationCommentDelimiter, VBLexicalStateId.DocumentationComment),
				Tuple.Create(VBTokenId.DocumentationCommentText, VBLexicalStateId.DocumentationComment),
				Tuple.Create(VBTokenId.DocumentationCommentTag, VBLexicalStateId.DocumentationComment),
				Tuple.Create(VBTokenId.DocumentationCommentText, VBLexicalStateId.DocumentationComment),
				Tuple.Create(VBTokenId.DocumentationCommentTag, VBLexicalStateId.DocumentationComment),
				Tuple.Create(VBTokenId.LineTerminator, VBLexicalStateId.DocumentationComment),
				Tuple.Create(VBTokenId.PreprocessorDirective, VBLexicalStateId.PreprocessorDirective),
				Tuple.Create(VBTokenId.LineTerminator, VBLexicalStateId.PreprocessorDirective),
				Tuple.Create(VBTokenId.End, VBLexicalStateId.Default),
			}, tokens);
		}

		[Fact]
		public void HighlightsThroughTheSyntaxLanguage() {
			var language = new VBSyntaxLanguage();
			var document = new CodeDocument();
			document.Language = language;
			document.SetText("Dim s = \"a\" ' note\n");

			var tagger = language.GetService<VBTokenTaggerProvider>().GetTagger<ITokenTag>(document);
			// Tags over the whole snapshot; tags that are not classification tags become null and
			// are dropped, so only the classification keys remain.
			var classified = tagger.GetTags(new NormalizedTextSnapshotRangeCollection(document.CurrentSnapshot.SnapshotRange), null)
				.Select(t => (t.Tag as IClassificationTag)?.ClassificationType)
				.Where(c => c != null)
				.Select(c => c.Key)
				.ToList();

			// One key each for Dim, s, =, "a" and the comment; whitespace and the line end add
			// none.
			Assert.Equal(new[] { "Keyword", "Identifier", "Operator", "String", "Comment" }, classified);
		}

		/// <summary>
		/// The tree test below indexes into this text: Imports is the first top-level member and
		/// the module the second, while within the module the field comes before the function.
		/// </summary>
		private const string Module =
			"Option Strict On\n" +
			"Imports System.Text\n" +
			"\n" +
			"''' <summary>Greets.</summary>\n" +
			"Public Module Greeter\n" +
			"    Private count As Integer = 0\n" +
			"\n" +
			"    Public Function Greet(ByVal name As String) As String\n" +
			"        Dim b As New StringBuilder()\n" +
			"        If name Is Nothing Then\n" +
			"            Return \"Hello\"\n" +
			"        End If\n" +
			"        count += 1\n" +
			"        Return b.Append(\"Hello \" & name).ToString()\n" +
			"    End Function\n" +
			"End Module\n";

		[Fact]
		public void ParsesModuleWithMembersIntoTheTree() {
			var data = Parse(Module);

			// Errors may be null; the fallback lets Assert.Empty treat null as no errors.
			Assert.Empty(((IParseErrorProvider)data).Errors ?? Enumerable.Empty<IParseError>());
			var unit = Assert.IsType<CompilationUnit>(data.Ast);
			var imports = Assert.IsType<UsingDirectiveSection>(unit.Members[0]);
			Assert.Equal("System.Text", string.Join(".", imports.Directives.Single().Name.Identifiers.Select(i => i.Text)));

			var module = Assert.IsType<ClassDeclaration>(unit.Members[1]);
			Assert.Equal("Greeter", module.Name.Text);
			// A Module is reported as a class declaration flagged as a standard module.
			Assert.True(module.IsStandardModule);
			Assert.Equal(Modifiers.Public, module.Modifiers & Modifiers.Public);

			var field = Assert.IsType<FieldDeclaration>(module.Body.Members[0]);
			// The field declared only Private is expected to carry Static as well, as a module
			// member.
			Assert.Equal(Modifiers.Private | Modifiers.Static, field.Modifiers);
			var method = Assert.IsType<MethodDeclaration>(module.Body.Members[1]);
			Assert.Equal("Greet", method.Name.Text);
			Assert.Equal("name", method.Parameters.Single().Name.Text);
			Assert.Equal("String", method.ReturnType.Type.Identifiers.Last().Text);

			var statements = method.Body.Statements;
			// The four statements are Dim, the If block, count += 1 and the Return.
			Assert.Equal(4, statements.Count);
			Assert.IsType<LocalVariableDeclaration>(statements[0]);
			var ifStatement = Assert.IsType<IfStatement>(statements[1]);
			// "Is" in the If condition is expected as reference equality.
			Assert.Equal(OperatorKind.ReferenceEquality, Assert.IsType<BinaryOperatorExpression>(ifStatement.ConditionExpression).Operator);
			var assignment = Assert.IsType<AssignmentExpression>(Assert.IsType<ExpressionStatement>(statements[2]).Expression);
			// "+=" is an assignment whose operator is recorded as Addition.
			Assert.Equal(OperatorKind.Addition, assignment.Operator);

			// b.Append("Hello " & name).ToString(): the invocation of a member access on an invocation
			var invocation = Assert.IsType<InvocationExpression>(Assert.IsType<ReturnStatement>(statements[3]).Expression);
			var toString = Assert.IsType<MemberAccess>(invocation.TargetExpression);
			Assert.Equal("ToString", toString.Name.Text);
			var append = Assert.IsType<InvocationExpression>(toString.TargetExpression);
			// The "&" inside Append's single argument is string concatenation.
			Assert.Equal(OperatorKind.StringConcatenation, Assert.IsType<BinaryOperatorExpression>(append.Arguments.Single().Expression).Operator);

			// The documentation comment before the module is attached to it
			Assert.Contains("<summary>Greets.</summary>", module.DocumentationComment.Text);
		}

		[Fact]
		public void ParsesTypeParametersOfClassesInterfacesAndStructures() {
			// One type of each kind with type parameters: one for the class and structure, two for
			// the interface.
			var data = Parse("Class C(Of T)\nEnd Class\nInterface I(Of T, U)\nEnd Interface\nStructure S(Of T)\nEnd Structure\n");

			Assert.Empty(((IParseErrorProvider)data).Errors ?? Enumerable.Empty<IParseError>());
			var members = ((CompilationUnit)data.Ast).Members;
			Assert.Equal("T", Assert.IsType<ClassDeclaration>(members[0]).TypeParameters.Single().Name);
			Assert.Equal(new[] { "T", "U" }, Assert.IsType<InterfaceDeclaration>(members[1]).TypeParameters.Select(p => p.Name));
			Assert.Equal("T", Assert.IsType<StructureDeclaration>(members[2]).TypeParameters.Single().Name);
		}

		[Fact]
		public void ParsesTheExampleTextWithoutErrors() {
			// Generics, arrays, For/For Each/Do loops, lambdas, nested classes and documentation comments
			var data = Parse(new VBExampleTextProvider().ExampleText);

			Assert.Empty(((IParseErrorProvider)data).Errors ?? Enumerable.Empty<IParseError>());
			// In the example text the namespace is the second top-level member and holds a single
			// class.
			var ns = Assert.IsType<NamespaceDeclaration>(((CompilationUnit)data.Ast).Members[1]);
			var program = Assert.IsType<ClassDeclaration>(ns.Body.Members.Single());
			var writer = Assert.IsType<ClassDeclaration>(program.Body.Members[1]);
			// The nested writer class holds four methods, three of them overloads named Write.
			Assert.Equal(new[] { "NewLine", "Write", "Write", "Write" }, writer.Body.Members.Cast<MethodDeclaration>().Select(method => method.Name.Text));
			// The third method (index 2) is the generic Write with the single type parameter T.
			Assert.Equal("T", writer.Body.Members.Cast<MethodDeclaration>().ElementAt(2).TypeParameters.Single().Name);
		}

		[Fact]
		public void ReportsSyntaxErrorAtItsPlace() {
			// The parenthesis opened on the third line is never closed.
			var data = Parse(
				"Module M\n" +
				"    Sub S()\n" +
				"        x = (1 +\n" +
				"        y = 2\n" +
				"    End Sub\n" +
				"End Module\n");

			var error = ((IParseErrorProvider)data).Errors.First();
			// Line numbers are zero-based, so 2 is the line with "(1 +".
			Assert.Equal(2, error.PositionRange.StartPosition.Line);
			// Parsing goes on after the error
			var module = Assert.IsType<ClassDeclaration>(((CompilationUnit)data.Ast).Members.Single());
			// Despite the error, the module still holds its one method S.
			Assert.Equal("S", Assert.IsType<MethodDeclaration>(module.Body.Members.Single()).Name.Text);
		}

		[Fact]
		public void ParsesAnExpressionWithPrecedence() {
			// Parses a lone expression without a document.
			var data = VBParser.ParseExpression("a - b - c * d");

			var outer = Assert.IsType<BinaryOperatorExpression>(data.Ast);
			Assert.Equal(OperatorKind.Subtraction, outer.Operator);
			// Subtraction groups left to right: a - b is the left operand of the outer
			// subtraction.
			Assert.Equal(OperatorKind.Subtraction, Assert.IsType<BinaryOperatorExpression>(outer.LeftExpression).Operator);
			// Multiplication binds tighter, so c * d is the outer right operand.
			Assert.Equal(OperatorKind.Multiplication, Assert.IsType<BinaryOperatorExpression>(outer.RightExpression).Operator);
		}

		[Fact]
		public void KeepsTheValuesOfInitializersAndDefaults() {
			var data = Parse(
				"Class C\n" +
				"    Dim f As Integer = 1\n" +
				"    Property P As Integer = 2\n" +
				"    Sub M(Optional a As Integer = 3)\n" +
				"        Dim x = 4\n" +
				"    End Sub\n" +
				"End Class\n" +
				"Enum E\n" +
				"    A = 5\n" +
				"End Enum\n");

			var unit = (CompilationUnit)data.Ast;
			// Members in order: field f, property P, method M.
			var members = Assert.IsType<ClassDeclaration>(unit.Members[0]).Body.Members;
			var method = Assert.IsType<MethodDeclaration>(members[2]);
			var values = new[] {
				Assert.IsType<FieldDeclaration>(members[0]).Declarators.Single().Initializer,
				Assert.IsType<PropertyDeclaration>(members[1]).Initializer,
				method.Parameters.Single().Initializer,
				Assert.IsType<LocalVariableDeclaration>(method.Body.Statements.Single()).Declarators.Single().Initializer,
				Assert.IsType<EnumerationDeclaration>(unit.Members[1]).Body.Members.Single().Initializer,
			};
			// Each of the five initializers, including the optional parameter's default and the
			// enum member's value, is a literal whose string value is its digit.
			Assert.Equal(new[] { "1", "2", "3", "4", "5" }, values.Select(value => Assert.IsType<LiteralExpression>(value).StringValue));
		}

		[Fact]
		public void MeListsTheMembersOfTheClass() {
			var language = new VBSyntaxLanguage();
			// Registers a project assembly on the language so that members declared in the
			// document can be resolved.
			language.RegisterService<QuaneniaSoftware.Text.Languages.DotNet.Reflection.IProjectAssembly>(new VBProjectAssembly("Project"));
			var document = new CodeDocument();
			document.Language = language;
			const string text = "Class C\n    Public Count As Integer\n    Sub M()\n        Me.\n    End Sub\nEnd Class\n";
			document.SetText(text);

			// The offset is just after "Me." (its index plus its 3 characters), where member
			// completion would start.
			var context = new VBContextFactory().CreateContext(new TextSnapshotOffset(document.CurrentSnapshot, text.IndexOf("Me.") + 3), DotNetContextKind.SelfAndSiblings);

			// Resolving the context lists the class's field Count among its results.
			Assert.Contains("Count", context.Resolve().Results.Select(result => result.Name));
		}

		[Fact]
		public void FindsTheCaretContextInsideAMemberAccess() {
			var document = new CodeDocument();
			document.Language = new VBSyntaxLanguage();
			const string text = "Module M\n    Sub S()\n        Dim b As New StringBuilder()\n        b.Append(1).Len\n    End Sub\nEnd Module\n";
			document.SetText(text);
			var snapshot = document.CurrentSnapshot;

			// The caret is in "Len", after "b.Append(1)."
			var context = new VBContextFactory().CreateContext(new TextSnapshotOffset(snapshot, text.IndexOf("Len") + 2), DotNetContextKind.SelfAndSiblings);

			// With the caret two characters into "Len", the target is the expression before the
			// last dot, the invocation b.Append(1).
			var target = Assert.IsType<InvocationExpression>(context.TargetExpression);
			// That invocation's own target is the member access naming Append.
			Assert.Equal("Append", Assert.IsType<MemberAccess>(target.TargetExpression).Name.Text);
		}

	}

}
