/*
 * Parses C# through the shared test language, or a bare expression through
 * CSharpParser.ParseExpression, and walks the resulting AST. The tests cover declarations,
 * modifiers, types and members, expression node kinds and precedence, parse errors and their
 * positions, node offsets and parents, and region directives. Most tests assert the error list
 * before they check the tree, so a failed parse shows up as an error and not as a type mismatch.
 */
using System.Linq;
using QuaneniaSoftware.Text.Languages.CSharp.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Parsing;
using Xunit;

namespace QuaneniaSoftware.Tests.CSharp {

	/// <summary>
	/// Shares the xUnit collection with CSharpContextFactoryTests, so the two classes never run at
	/// the same time.
	/// </summary>
	[Collection("AmbientParseRequestDispatcher")]
	public class CSharpParserTests {

		private static IDotNetParseData Parse(string text) {
			// The cast throws InvalidCastException if the document's parse data is not
			// IDotNetParseData.
			return (IDotNetParseData)CSharpTestLanguage.CreateDocument(text).ParseData;
		}

		[Fact]
		public void ClassWithMembersParsesIntoTheTree() {
			IDotNetParseData data = Parse(
				"using System;\n" +
				"namespace N {\n" +
				"\t/// <summary>C.</summary>\n" +
				"\tpublic class C : B {\n" +
				"\t\tprivate int f = 1;\n" +
				"\t\tpublic string P { get; set; }\n" +
				"\t\tpublic C(int a) : base(a) { }\n" +
				"\t\tpublic void M(int x) { var y = x + 1 * 2; this.f = y; }\n" +
				"\t}\n" +
				"}\n");
			Assert.Empty(((IParseErrorProvider)data).Errors);

			CompilationUnit unit = Assert.IsType<CompilationUnit>(data.Ast);
			Assert.Equal("System", Assert.Single(Assert.IsType<UsingDirectiveSection>(unit.Members[0]).Directives).Name.ToString());
			NamespaceDeclaration namespaceDecl = Assert.IsType<NamespaceDeclaration>(unit.Members[1]);
			Assert.Equal("N", namespaceDecl.Name.ToString());

			ClassDeclaration classDecl = Assert.IsType<ClassDeclaration>(Assert.Single(namespaceDecl.Body.Members));
			Assert.Equal("C", classDecl.Name.Text);
			Assert.Equal(Modifiers.Public, classDecl.Modifiers);
			// The documentation comment text drops the /// delimiter but keeps the space after it
			// and the tags.
			Assert.Equal(" <summary>C.</summary>", classDecl.DocumentationComment.Text);
			Assert.Equal("B", Assert.Single(classDecl.BaseTypes).ToString());
			// The four members are the field, the property, the constructor and the method, at
			// indices 0 to 3 in source order, as they are read below.
			Assert.Equal(4, classDecl.Body.Members.Count);

			FieldDeclaration field = Assert.IsType<FieldDeclaration>(classDecl.Body.Members[0]);
			Assert.Equal(Modifiers.Private, field.Modifiers);
			VariableDeclarator declarator = Assert.Single(field.Declarators);
			Assert.Equal("f", declarator.Name.Text);
			Assert.True(declarator.Type.IsGlobal);
			// The int keyword comes back as the global type System.Int32, split into its
			// identifiers.
			Assert.Equal(new[] { "System", "Int32" }, declarator.Type.Identifiers.Select(n => n.Text).ToArray());
			Assert.Equal(LiteralExpressionKind.Integer, Assert.IsType<LiteralExpression>(declarator.Initializer).Kind);

			PropertyDeclaration property = Assert.IsType<PropertyDeclaration>(classDecl.Body.Members[1]);
			Assert.Equal("P", property.Name.Text);
			Assert.Equal(new[] { AccessorKind.Get, AccessorKind.Set }, property.Body.Accessors.Select(a => a.Kind).ToArray());

			ConstructorDeclaration constructor = Assert.IsType<ConstructorDeclaration>(classDecl.Body.Members[2]);
			Assert.Equal(ConstructorInitializerKind.Base, constructor.InitializerKind);
			Assert.Equal("a", Assert.Single(constructor.Parameters).Name.Text);

			MethodDeclaration method = Assert.IsType<MethodDeclaration>(classDecl.Body.Members[3]);
			Assert.Equal("M", method.Name.Text);
			Assert.Equal("x", Assert.Single(method.Parameters).Name.Text);
			Assert.Equal(2, method.Body.Statements.Count);

			// "var" leaves the type empty; "*" binds tighter than "+"
			VariableDeclarator local = Assert.Single(Assert.IsType<LocalVariableDeclaration>(method.Body.Statements[0]).Declarators);
			Assert.Null(local.Type);
			BinaryOperatorExpression sum = Assert.IsType<BinaryOperatorExpression>(local.Initializer);
			Assert.Equal(OperatorKind.Addition, sum.Operator);
			Assert.Equal(OperatorKind.Multiplication, Assert.IsType<BinaryOperatorExpression>(sum.RightExpression).Operator);

			AssignmentExpression assignment = Assert.IsType<AssignmentExpression>(Assert.IsType<ExpressionStatement>(method.Body.Statements[1]).Expression);
			MemberAccess target = Assert.IsType<MemberAccess>(assignment.LeftExpression);
			Assert.IsType<InstanceExpression>(target.TargetExpression);
			Assert.Equal("f", target.Name.Text);

			// Offsets: the method spans its declaration, its parent is the class body
			Assert.Equal("public void M(int x) { var y = x + 1 * 2; this.f = y; }", data.Snapshot.GetSubstring(method.StartOffset.Value, method.Length));
			// The method's parent is the class body, not the class declaration.
			Assert.Same(classDecl.Body, method.Parent);
		}

		[Fact]
		public void SyntaxErrorYieldsParseErrorAtItsPlace() {
			IDotNetParseData data = Parse("class C {\n\tvoid M() {\n\t\tint x = ;\n\t}\n\tint g;\n}");

			IParseError error = Assert.Single(((IParseErrorProvider)data).Errors);
			Assert.Equal(2, error.PositionRange.StartPosition.Line);
			Assert.Equal(10, error.PositionRange.StartPosition.Character);

			// The parse goes on after the error
			ClassDeclaration classDecl = Assert.IsType<ClassDeclaration>(Assert.Single(((CompilationUnit)data.Ast).Members));
			// The field g, declared after the broken method, is still the class body's last
			// member.
			Assert.IsType<FieldDeclaration>(classDecl.Body.Members.Last());
		}

		[Theory]
		[InlineData("a < b && c > d", typeof(BinaryOperatorExpression))]
		[InlineData("(int)x", typeof(CastExpression))]
		[InlineData("(x) + 1", typeof(BinaryOperatorExpression))]
		[InlineData("x => x + 1", typeof(LambdaExpression))]
		[InlineData("new List<int>() { 1 }", typeof(ObjectCreationExpression))]
		[InlineData("a ? b : c", typeof(ConditionalExpression))]
		[InlineData("x as string", typeof(TryCastExpression))]
		[InlineData("from x in xs where x > 1 orderby x descending select x * 2", typeof(QueryExpression))]
		[InlineData("global::System.Math.Max(a >> 1, b)", typeof(InvocationExpression))]
		public void ExpressionParsesWhole(string text, System.Type nodeType) {
			IDotNetParseData data = CSharpParser.ParseExpression(text);
			Assert.Empty(((IParseErrorProvider)data).Errors);
			Assert.IsType(nodeType, data.Ast);
			// An end offset equal to the text's length shows that the expected node takes in the
			// whole text: "(int)x" is a cast but "(x) + 1" is an addition, and the query runs on
			// to its select clause.
			Assert.Equal(text.Length, ((Expression)data.Ast).EndOffset);
		}

		[Fact]
		public void GenericInvocationKeepsItsTypeArguments() {
			IDotNetParseData data = CSharpParser.ParseExpression("a.b<int>(c, 1)");
			Assert.Empty(((IParseErrorProvider)data).Errors);
			InvocationExpression invocation = Assert.IsType<InvocationExpression>(data.Ast);
			// "a.b<int>(c, 1)" has 14 characters, so an end offset of 14 shows that the whole call
			// was read, with <int> as b's type argument list.
			Assert.Equal(14, invocation.EndOffset);
			MemberAccess member = Assert.IsType<MemberAccess>(invocation.TargetExpression);
			Assert.Equal("b", member.Name.Text);
			Assert.Single(member.Name.TypeArguments);
			Assert.Equal(2, invocation.Arguments.Count);
		}

		[Fact]
		public void RegionsBecomePreprocessorDirectives() {
			string text = "#region A\nclass C { }\n#endregion\n";
			IDotNetParseData data = Parse(text);
			PreprocessorDirective region = Assert.IsType<RegionPreprocessorDirective>(Assert.Single(data.PreprocessorDirectives));
			Assert.Equal(0, region.StartOffset);
			// The #region and #endregion lines form one directive: the first two lines with their
			// line breaks take 22 characters, so "endregion" starts at 23 and the directive ends
			// at 32, before the last line break.
			Assert.Equal(text.IndexOf("endregion") + "endregion".Length, region.EndOffset);
		}

	}

}
