/*
 * Builds C# and VB project assemblies from syntax trees, either assembled by hand or produced by
 * the parsers, and adds them to and removes them from SourceFiles under file-name keys. After each
 * change the tests ask the project's resolver or its Namespaces collection what is visible, so
 * they check that the model follows the current set of files. The VB cases check case-insensitive
 * lookup, merging of types across files, and extension methods of a module split over two files.
 * The C# case checks that a generic method's type references point to the very type-parameter
 * objects of their declaring method or type.
 */
using System.Linq;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.CSharp.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution.Implementation;
using QuaneniaSoftware.Text.Languages.VB.Implementation;
using QuaneniaSoftware.Text.Parsing.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.DotNet {

	public class ProjectAssemblyTests {

		/// <summary>
		/// The syntax tree a parser gives for "Namespace Sample / Public Class {className} / End Class / End Namespace".
		/// </summary>
		private static CompilationUnit CreateSource(string className) {
			// The tree is built without a parser: a namespace "Sample" holding one public class of
			// the given name.
			var body = new NamespaceBody();
			body.Members.Add(new ClassDeclaration() { Name = new SimpleName(className), Modifiers = Modifiers.Public });
			var compilationUnit = new CompilationUnit();
			compilationUnit.Members.Add(new NamespaceDeclaration() { Name = new QualifiedName(null, false, new SimpleName("Sample")), Body = body });
			return compilationUnit;
		}

		private static IResolverResultSet Resolve(IProjectAssembly projectAssembly, string dottedName) {
			// The dotted string is turned into a name by ResolverTests.Name before the request is
			// built; the result set is returned unfiltered.
			return projectAssembly.Resolver.Resolve(new ResolverRequest(ResolverTests.Name(dottedName)));
		}

		private static CompilationUnit ParseSource(string text) {
			// Called before the VB parser is created, as the C# test also does before its parser.
			LLParser.LLParserTests.SetStrings();
			var parser = new VBParser();
			// Assert.IsType fails the test unless the parse data's Ast is exactly a
			// CompilationUnit, and returns it typed.
			return Assert.IsType<CompilationUnit>(((IDotNetParseData)parser.Parse(new ParseRequest("test", new StringTextBufferReader(text), parser, null))).Ast);
		}

		private static string[] ExtensionMethodNames(IProjectAssembly projectAssembly, string namespaceName) {
			// Sorted by name so that assertions do not depend on the order of the model; Single
			// makes the call fail if the namespace is not in the model.
			return projectAssembly.Namespaces.Single(n => n.FullName == namespaceName).ExtensionMethods.Select(m => m.Name).OrderBy(n => n).ToArray();
		}

		[Fact]
		public void SourceFileTypesJoinAndLeaveTheModel() {
			var projectAssembly = new VBProjectAssembly("Project");
			projectAssembly.SourceFiles.Add("File1.vb", CreateSource("Widget"));

			// VB names resolve regardless of case, in source types too.
			ITypeResolverResult result = Assert.IsAssignableFrom<ITypeResolverResult>(Assert.Single(Resolve(projectAssembly, "sample.WIDGET").Results));
			// The lookup "sample.WIDGET" finds the type, which reports its declared casing
			// "Sample.Widget".
			Assert.Equal("Sample.Widget", ((ITypeDefinition)result.Type).FullName);

			// Adding under the same key replaces the file's types.
			projectAssembly.SourceFiles.Add("File1.vb", CreateSource("Gadget"));
			// Adding again under "File1.vb" drops Widget, so its lookup now yields no results.
			Assert.Empty(Resolve(projectAssembly, "Sample.Widget").Results);
			Assert.Single(Resolve(projectAssembly, "Sample.Gadget").Results);

			// Type names differing only in case are one VB type, merged across files.
			projectAssembly.SourceFiles.Add("File2.vb", CreateSource("GADGET"));
			// Gadget from File1 and GADGET from File2 give one type in Sample, not two.
			Assert.Single(projectAssembly.Namespaces.Single(n => n.FullName == "Sample").Types);

			Assert.True(projectAssembly.SourceFiles.Remove("File1.vb"));
			Assert.True(projectAssembly.SourceFiles.Remove("File2.vb"));
			// With both contributing files removed, the merged type no longer resolves; Remove
			// returned true for both keys because they were present.
			Assert.Empty(Resolve(projectAssembly, "Sample.Gadget").Results);
		}

		[Fact]
		public void GenericMethodTypesResolveToTheirOwnTypeParameters() {
			LLParser.LLParserTests.SetStrings();
			var parser = new CSharpParser();
			// A class with a method body and an interface with a bodiless member, each declaring
			// method type parameter U beside type parameter T.
			var source = (IDotNetParseData)parser.Parse(new ParseRequest("test", new StringTextBufferReader("namespace Sample { class C<T> { U M<U>(U a, T b) { return a; } } interface I<T> { U N<U>(U a, T b); } }"), parser, null));
			var projectAssembly = new CSharpProjectAssembly("Project");
			projectAssembly.SourceFiles.Add("File1.cs", (CompilationUnit)source.Ast);
			var types = projectAssembly.Namespaces.Single(n => n.FullName == "Sample").Types;
			Assert.Equal(2, types.Count);
			foreach (var type in types) {
				ITypeMemberDefinition method = type.Members.Single(m => m.Kind == TypeMemberDefinitionKind.Method);
				// The method's own U is its type parameter, and the type's T stays the type's.
				Assert.Same(method.TypeParameters.Single(), method.ReturnType);
				Assert.Same(method.TypeParameters.Single(), method.Parameters[0].Type);
				// The second parameter's T must be the declaring type's parameter, not the
				// method's.
				Assert.Same(type.TypeParameters.Single(), method.Parameters[1].Type);
			}
		}

		[Fact]
		public void ExtensionMethodsJoinAndLeaveWithTheirSourceFile() {
			// {0} is replaced by the method name, so each formatted file declares Module Helpers
			// in Sample with one extension method.
			const string ModuleText = "Namespace Sample\nModule Helpers\n<Extension()> Public Function {0}(s As String) As String\nReturn s\nEnd Function\nEnd Module\nEnd Namespace\n";
			var projectAssembly = new VBProjectAssembly("Project");
			// These two files make Sample and Other exist before any module, since
			// ExtensionMethodNames needs the namespace to be present.
			projectAssembly.SourceFiles.Add("Widget.vb", CreateSource("Widget"));
			projectAssembly.SourceFiles.Add("Gadget.vb", ParseSource("Namespace Other\nClass Gadget\nEnd Class\nEnd Namespace\n"));
			Assert.Empty(ExtensionMethodNames(projectAssembly, "Sample"));
			Assert.Empty(ExtensionMethodNames(projectAssembly, "Other"));

			// A module added later joins its own namespace only.
			projectAssembly.SourceFiles.Add("File1.vb", ParseSource(string.Format(ModuleText, "Twice")));
			Assert.Equal(new[] { "Twice" }, ExtensionMethodNames(projectAssembly, "Sample"));
			Assert.Empty(ExtensionMethodNames(projectAssembly, "Other"));

			// The module declared in two files loses only the methods of the removed file.
			projectAssembly.SourceFiles.Add("File2.vb", ParseSource(string.Format(ModuleText, "Thrice")));
			// Both files add to the same module; the names come back sorted, so "Thrice" precedes
			// "Twice".
			Assert.Equal(new[] { "Thrice", "Twice" }, ExtensionMethodNames(projectAssembly, "Sample"));
			Assert.True(projectAssembly.SourceFiles.Remove("File1.vb"));
			// Removing File1.vb takes away "Twice" and leaves the method of File2.vb.
			Assert.Equal(new[] { "Thrice" }, ExtensionMethodNames(projectAssembly, "Sample"));
		}
	}
}
