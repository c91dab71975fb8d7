using System.Linq;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution.Implementation;
using QuaneniaSoftware.Text.Languages.VB.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.DotNet {

	public class ProjectAssemblyTests {

		/// <summary>
		/// The syntax tree a parser gives for "Namespace Sample / Public Class {className} / End Class / End Namespace".
		/// </summary>
		private static CompilationUnit CreateSource(string className) {
			var body = new NamespaceBody();
			body.Members.Add(new ClassDeclaration() { Name = new SimpleName(className), Modifiers = Modifiers.Public });
			var compilationUnit = new CompilationUnit();
			compilationUnit.Members.Add(new NamespaceDeclaration() { Name = new QualifiedName(null, false, new SimpleName("Sample")), Body = body });
			return compilationUnit;
		}

		private static IResolverResultSet Resolve(IProjectAssembly projectAssembly, string dottedName) {
			return projectAssembly.Resolver.Resolve(new ResolverRequest(ResolverTests.Name(dottedName)));
		}

		[Fact]
		public void SourceFileTypesJoinAndLeaveTheModel() {
			var projectAssembly = new VBProjectAssembly("Project");
			projectAssembly.SourceFiles.Add("File1.vb", CreateSource("Widget"));

			// VB names resolve regardless of case, in source types too.
			ITypeResolverResult result = Assert.IsAssignableFrom<ITypeResolverResult>(Assert.Single(Resolve(projectAssembly, "sample.WIDGET").Results));
			Assert.Equal("Sample.Widget", ((ITypeDefinition)result.Type).FullName);

			// Adding under the same key replaces the file's types.
			projectAssembly.SourceFiles.Add("File1.vb", CreateSource("Gadget"));
			Assert.Empty(Resolve(projectAssembly, "Sample.Widget").Results);
			Assert.Single(Resolve(projectAssembly, "Sample.Gadget").Results);

			// Type names differing only in case are one VB type, merged across files.
			projectAssembly.SourceFiles.Add("File2.vb", CreateSource("GADGET"));
			Assert.Single(projectAssembly.Namespaces.Single(n => n.FullName == "Sample").Types);

			Assert.True(projectAssembly.SourceFiles.Remove("File1.vb"));
			Assert.True(projectAssembly.SourceFiles.Remove("File2.vb"));
			Assert.Empty(Resolve(projectAssembly, "Sample.Gadget").Results);
		}
	}
}
