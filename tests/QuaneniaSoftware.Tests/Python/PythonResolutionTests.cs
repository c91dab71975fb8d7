/*
 * Tests the Python resolver, the context factory, the built-in module declarations and the package
 * serializer. ResolveLastStatements parses a fixed module through PythonParserTests.Parse, creates
 * a fresh Project and resolves one expression statement counted from the end. The context tests
 * instead register a lexer, a parser and the project on a SyntaxLanguage. They let a CodeDocument
 * produce the parse data, then add its tree to the project's active modules before asking the
 * context factory about an offset. The Collection attribute puts this class into the
 * "AmbientParseRequestDispatcher" collection, and xUnit does not run tests of the same collection
 * in parallel.
 */
using System.IO;
using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.Python;
using QuaneniaSoftware.Text.Languages.Python.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Reflection;
using QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Resolution;
using QuaneniaSoftware.Text.Languages.Python.Resolution.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.Python {

	/// <summary>
	/// Resolution of names and members, the built-in modules and the reflection cache.
	/// </summary>
	[Collection("AmbientParseRequestDispatcher")]
	public class PythonResolutionTests {

		/// <summary>
		/// The module has five statements, and the last two are bare expression statements: g.greet
		/// and math.sqrt.
		/// </summary>
		private const string Module =
			"import math\n" +
			"class Greeter(object):\n" +
			"    def greet(self, name, punctuation='!'):\n" +
			"        return name\n" +
			"\n" +
			"g = Greeter()\n" +
			"g.greet\n" +
			"math.sqrt\n";

		private static IResolverResultSet ResolveLastStatements(out IProject project, out CompilationUnit unit, int fromEnd) {
			unit = (CompilationUnit)PythonParserTests.Parse(PythonVersion.Version3, Module).Ast;
			project = new Project(PythonVersion.Version3);
			// fromEnd counts back from the last statement: with five statements, 1 gives index 4
			// (math.sqrt) and 2 gives index 3 (g.greet). The cast throws if the chosen statement
			// is not an expression statement.
			var expression = ((ExpressionStatement)unit.Statements[unit.Statements.Count - fromEnd]).Expression;
			return project.Resolver.Resolve(new ResolverRequest(expression));
		}

		[Theory]
		[InlineData(2, "greet")]	// g.greet: a method of a class defined in the module
		[InlineData(1, "sqrt")]		// math.sqrt: a function of a built-in module
		public void ResolvesMemberAccess(int fromEnd, string name) {
			IProject project;
			CompilationUnit unit;
			// The project and unit it returns are not needed here; only the results are checked.
			var results = ResolveLastStatements(out project, out unit, fromEnd);

			// A method of a class in the module and a function of a built-in module both resolve
			// to one result of kind Function.
			var result = Assert.Single(results.Results);
			Assert.Equal(ResolverResultKind.Function, result.Kind);
			Assert.Equal(name, result.Name);
		}

		/// <summary>
		/// The context factory places an offset of a parsed document: at "h.greet|" the context resolves the method (h
		/// is what make() returns, known from the document's active module, found by its file name); at "g.|" it lists
		/// the members of g.
		/// </summary>
		[Fact]
		public void ContextAtOffsetResolvesAndListsMembers() {
			// "h.greet" + 7 is the offset right after the last letter of greet, and "g.\n" + 2 is
			// the offset right after the dot.
			const string text = "class Greeter(object):\n    def greet(self):\n        return 1\n\ndef make():\n    return Greeter()\n\ng = Greeter()\nh = make()\nh.greet\ng.\n";
			PythonParserTests.SetStrings();
			var project = new Project(PythonVersion.Version3);
			var language = new SyntaxLanguage("Python");
			language.RegisterLexer(new PythonLexer(PythonVersion.Version3));
			language.RegisterParser(new PythonParser(PythonVersion.Version3));
			language.RegisterProject(project);
			var document = new CodeDocument();
			document.Language = language;
			document.FileName = "greeting.py";
			document.SetText(text);
			// The document's parse data is read right after SetText, and its tree is registered
			// under the document's own file name.
			project.ActiveModules.Add(document.FileName, (CompilationUnit)((IPythonParseData)document.ParseData).Ast);
			var factory = new PythonContextFactory();

			var self = factory.CreateContext(new TextSnapshotOffset(document.CurrentSnapshot, text.IndexOf("h.greet") + 7), PythonContextKind.Self);
			var members = factory.CreateContext(new TextSnapshotOffset(document.CurrentSnapshot, text.IndexOf("g.\n") + 2), PythonContextKind.SelfAndSiblings);

			Assert.Equal("greet", Assert.Single(self.Resolve().Results).Name);
			// Contains is used rather than Single, so other members listed for g do not fail the
			// test.
			Assert.Contains("greet", members.Resolve().Results.Select(r => r.Name));
		}

		/// <summary>
		/// In the argument list of a call of a class, the context resolves an instance of that class.
		/// </summary>
		[Fact]
		public void ContextInCallOfClassResolvesItsInstance() {
			const string text = "class Greeter(object):\n    def __init__(self, name):\n        pass\n\nGreeter(\n";
			PythonParserTests.SetStrings();
			var project = new Project(PythonVersion.Version3);
			var language = new SyntaxLanguage("Python");
			language.RegisterLexer(new PythonLexer(PythonVersion.Version3));
			language.RegisterParser(new PythonParser(PythonVersion.Version3));
			language.RegisterProject(project);
			var document = new CodeDocument();
			document.Language = language;
			document.FileName = "greeting.py";
			document.SetText(text);
			project.ActiveModules.Add(document.FileName, (CompilationUnit)((IPythonParseData)document.ParseData).Ast);

			// "Greeter(\n" + 8 is the offset right after the open parenthesis, inside an argument
			// list that is never closed.
			var context = new PythonContextFactory().CreateContext(new TextSnapshotOffset(document.CurrentSnapshot, text.IndexOf("Greeter(\n") + 8), PythonContextKind.ContainingInvocation);

			var result = Assert.Single(context.Resolve().Results);
			Assert.Equal(ResolverResultKind.Type, result.Kind);
			Assert.Equal("Greeter", result.Name);
			// TypeIsInstance marks the result as an instance of Greeter rather than the class
			// itself.
			Assert.True(result.TypeIsInstance);
		}

		[Theory]
		[InlineData(PythonVersion.Version2)]
		[InlineData(PythonVersion.Version3)]
		public void LoadsEveryBuiltinModuleFromItsDeclarations(PythonVersion version) {
			PythonParserTests.SetStrings();
			var project = new Project(version);

			// The module name is the assertion message, so a failing run shows which module was
			// null or declared no types, functions or variables.
			foreach (var name in Builtins.GetAdditionalModuleNames(version)) {
				var module = Builtins.GetAdditionalModule(version, project.Resolver, new BuiltinModuleReference(name));
				Assert.True((module != null) && (module.Types.Any() || module.Functions.Any() || module.Variables.Any()), name);
			}
		}

		[Fact]
		public void PackageSerializerRoundTripsPackageDefinition() {
			IProject project;
			CompilationUnit unit;
			ResolveLastStatements(out project, out unit, 1);
			var module = project.Resolver.LoadAndResolveModule(Path.Combine("lib", "greeting.py"), unit, false);
			var package = new PackageDefinition(PythonVersion.Version3, "lib");
			package.modules = ModuleDefinitionCollection.Create(new[] { module });

			var serializer = new PackageSerializer();
			var stream = new MemoryStream();
			// 1234 is written as the package's hash code, and the metadata-only load reads it
			// back.
			serializer.SaveToStream(package, stream, 1234);
			// Each load gets a new MemoryStream over the saved bytes, so both start reading at
			// position 0. ToArray copies the whole contents whatever the write position.
			var metadata = serializer.LoadMetadataFromStream(new MemoryStream(stream.ToArray()));
			var loaded = serializer.LoadFromStream(new MemoryStream(stream.ToArray()));

			Assert.Equal(1234, metadata.HashCode);
			Assert.Equal("lib", ((IPackageReference)loaded).Path);
			var loadedModule = Assert.Single(loaded.Modules);
			Assert.Equal(module.Name, loadedModule.Name);
			var type = Assert.Single(loadedModule.Types);
			Assert.Equal("Greeter", type.Name);
			var method = Assert.Single(type.Methods);
			Assert.Equal("greet", method.Name);
			// The parameter names come back in order, including punctuation, which has a default
			// value.
			Assert.Equal(new[] { "self", "name", "punctuation" }, method.Parameters.Select(p => p.Name));
			// Variable names are compared in order, and imports only by count.
			Assert.Equal(module.Variables.Select(v => v.Name), loadedModule.Variables.Select(v => v.Name));
			Assert.Equal(module.Imports.Count, loadedModule.Imports.Count);
		}

		/// <summary>
		/// A built-in base type, written at the end of the package, is kept when the package is read back.
		/// </summary>
		[Fact]
		public void PackageSerializerKeepsBuiltinBaseType() {
			IProject project;
			CompilationUnit unit;
			ResolveLastStatements(out project, out unit, 1);
			var module = project.Resolver.LoadAndResolveModule(Path.Combine("lib", "greeting.py"), unit, false);
			var package = new PackageDefinition(PythonVersion.Version3, "lib");
			package.modules = ModuleDefinitionCollection.Create(new[] { module });

			var serializer = new PackageSerializer();
			var stream = new MemoryStream();
			serializer.SaveToStream(package, stream, 1234);
			var loaded = serializer.LoadFromStream(new MemoryStream(stream.ToArray()));

			var type = Assert.Single(Assert.Single(loaded.Modules).Types);
			// Greeter is declared with "(object)", so its single base type must be read back with
			// the name "object".
			Assert.Equal("object", Assert.Single(type.BaseTypes).Name);
		}

	}

}
