/*
 * Builds a C# document from text with a '|' marking the caret and asks CSharpContextFactory for
 * the context at that offset. Some tests check the context's target expression, containing node or
 * location. Others resolve the context and check the member names it yields. CreateContext uses
 * the shared test language, while ListMembers makes a fresh language with a project assembly
 * service, so resolution has somewhere to look up the source's own types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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

	/// <summary>
	/// xUnit runs classes in the same named collection one after another, so these tests never run
	/// alongside CSharpParserTests, which joins the same collection.
	/// </summary>
	[Collection("AmbientParseRequestDispatcher")]
	public class CSharpContextFactoryTests {

		/// <summary>
		/// Returns the context at the '|' of the text.
		/// </summary>
		private static IDotNetContext CreateContext(string text) {
			// The '|' is removed and its index reused as the caret offset, since the text before
			// it is unchanged; text without a '|' gives -1, and Remove then throws.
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

		/// <summary>
		/// Returns the member list at the '|' of the text, resolved in the project assembly the language adds the parsed document to.
		/// </summary>
		private static IEnumerable<string> ListMembers(string text) {
			LLParser.LLParserTests.SetStrings();
			CSharpSyntaxLanguage language = new CSharpSyntaxLanguage();
			// The project assembly is registered before the document takes the language and its
			// text, so it is already in place when the text is parsed.
			language.RegisterService<IProjectAssembly>(new CSharpProjectAssembly("Project"));
			int caret = text.IndexOf('|');
			CodeDocument document = new CodeDocument() { Language = language };
			document.SetText(text.Remove(caret, 1));

			IDotNetContext context = new CSharpContextFactory().CreateContext(new TextSnapshotOffset(document.CurrentSnapshot, caret), DotNetContextKind.SelfAndSiblings);
			return context.Resolve().Results.Select(r => r.Name);
		}

		[Theory]
		// The members of the type before the dot
		[InlineData("this.Next.|")]
		// With nothing before the caret, the members in scope
		[InlineData("|")]
		public void MemberAccessResolvesInTheProjectAssemblyOfTheSource(string statement) {
			IEnumerable<string> names = ListMembers("namespace N {\n\tclass C {\n\t\tpublic int Count;\n\t\tpublic C Next { get; set; }\n\t\tvoid M() {\n\t\t\t" + statement + "\n\t\t}\n\t}\n}");
			Assert.Contains("Count", names);
			Assert.Contains("Next", names);
		}

		[Fact]
		public void LineThatDoesNotParseYetSeesTheLocalsBeforeIt() {
			// "local." is not yet a complete statement, yet the local declared on the line above
			// still resolves to C and lists its Count field.
			IEnumerable<string> names = ListMembers("class C {\n\tpublic int Count;\n\tvoid M() {\n\t\tC local = this;\n\t\tlocal.|\n\t}\n}");
			Assert.Contains("Count", names);
		}

		[Fact]
		public void ContextInCommentHasTheCommentLocation() {
			IDotNetContext context = CreateContext("class C {\n\tvoid M() {\n\t\t// x.| y\n\t}\n}");
			Assert.Same(CSharpContextLocations.Comment, context.Location);
		}

	}

}
