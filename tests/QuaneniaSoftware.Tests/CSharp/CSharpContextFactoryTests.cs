using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.CSharp.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution;
using Xunit;

namespace QuaneniaSoftware.Tests.CSharp {

	[Collection("AmbientParseRequestDispatcher")]
	public class CSharpContextFactoryTests {

		/// <summary>
		/// Returns the context at the '|' of the text.
		/// </summary>
		private static IDotNetContext CreateContext(string text) {
			int caret = text.IndexOf('|');
			CodeDocument document = CSharpTestLanguage.CreateDocument(text.Remove(caret, 1));
			return new CSharpContextFactory().CreateContext(new TextSnapshotOffset(document.CurrentSnapshot, caret), DotNetContextKind.SelfAndSiblings);
		}

		[Fact]
		public void ContextInMemberAccessTargetsTheExpressionBeforeTheDot() {
			IDotNetContext context = CreateContext("class C {\n\tvoid M() {\n\t\tSystem.Console.|\n\t}\n}");

			MemberAccess target = Assert.IsType<MemberAccess>(context.TargetExpression);
			Assert.Equal("Console", target.Name.Text);
			Assert.Equal("System", Assert.IsType<SimpleName>(target.TargetExpression).Text);
			Assert.IsType<MethodBody>(context.ContainingAstNode);
		}

		[Fact]
		public void MemberAccessResolvesInTheProjectAssemblyOfTheSource() {
			// The language adds the parsed document to its project assembly
			CSharpSyntaxLanguage language = new CSharpSyntaxLanguage();
			language.RegisterService<IProjectAssembly>(new CSharpProjectAssembly("Project"));
			string text = "namespace N {\n\tclass C {\n\t\tpublic int Count;\n\t\tpublic C Next { get; set; }\n\t\tvoid M() {\n\t\t\tthis.Next.|\n\t\t}\n\t}\n}";
			int caret = text.IndexOf('|');
			CodeDocument document = new CodeDocument() { Language = language };
			document.SetText(text.Remove(caret, 1));

			IDotNetContext context = new CSharpContextFactory().CreateContext(new TextSnapshotOffset(document.CurrentSnapshot, caret), DotNetContextKind.SelfAndSiblings);
			ITypeMemberResolverResult result = Assert.IsAssignableFrom<ITypeMemberResolverResult>(Assert.Single(context.Resolve().Results));
			Assert.Equal("Next", result.Member.Name);
			Assert.Equal(TypeMemberDefinitionKind.Property, result.Member.Kind);
		}

		[Fact]
		public void ContextInCommentHasTheCommentLocation() {
			IDotNetContext context = CreateContext("class C {\n\tvoid M() {\n\t\t// x.| y\n\t}\n}");
			Assert.Same(CSharpContextLocations.Comment, context.Location);
		}

	}

}
