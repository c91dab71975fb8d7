using System;
using System.Collections.Generic;
using System.IO;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Resolution;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.Implementation;
using System.Reflection;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {

	/// <summary>
	/// Provides access to built-in Python types, functions, and other definitions.
	/// </summary>
	internal static class Builtins {

		/// <summary>
		/// These fields are filled lazily by the properties below, with no locking, so two threads
		/// that arrive first together can each build and store their own instance.
		/// </summary>
		private static BuiltinConstantDefinitions constants;
		private static BuiltinFunctionDefinitions functions;
		private static IModuleReference module;
		private static BuiltinTypeDefinitions types;
		/// <summary>
		/// Loaded modules are cached per Python version because the same module name can have
		/// different stub code under version 2 and version 3.
		/// </summary>
		private static ModuleDefinitionCollection version2Modules;
		private static ModuleDefinitionCollection version3Modules;

		/// <summary>
		/// Creates a new module definition by parsing and resolving the specified code.
		/// </summary>
		/// <param name="version">The Python version to use.</param>
		/// <param name="resolver">An <see cref="IResolver"/> implementation.</param>
		/// <param name="moduleRef">The module reference to create the definition for.</param>
		/// <param name="code">The code for the module.</param>
		/// <returns>The loaded module.</returns>
		private static IModuleDefinition CreateModuleDefinition(PythonVersion version, IResolver resolver, IModuleReference moduleRef, string code) {
			// Null or empty code yields null rather than an empty module, so callers treat "no
			// stub" and "failed parse" the same way.
			if (!(string.IsNullOrEmpty(code))) {
				// The parse request key uses the "Builtins:" prefix plus the module name, which
				// keeps built-in stubs apart from user documents; the parser is created for the
				// requested version so version-specific syntax in the stub parses.
				ParseRequest parseRequest = new ParseRequest("Builtins:" + moduleRef.Name, new StringTextBufferReader(code), new PythonParser(version), null);
				// A parse result that is not Python parse data, or an AST that is not a
				// compilation unit, falls through to null instead of throwing.
				IPythonParseData parseData = parseRequest.Parser.Parse(parseRequest) as IPythonParseData;
				if (parseData != null) {
					CompilationUnit compilationUnit = parseData.Ast as CompilationUnit;
					if (compilationUnit != null) {
						// Resolve the module
						IModuleDefinition moduleDefinition = resolver.LoadAndResolveModule(moduleRef.Path, compilationUnit, false);
						return moduleDefinition;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Returns the stub text between the "# name start" and "# name end" markers in the
		/// embedded resource for the version, or null when the resource or either marker is
		/// missing.
		/// </summary>
		private static string GetAdditionalModuleCode(PythonVersion version, string name) {
			// Build up the resource path name
			string resourcePath = "QuaneniaSoftware.";
			// Any version other than Version2 reads the version 3 resource, matching the cache
			// choice in GetAdditionalModule.
			if (version == PythonVersion.Version2)
				resourcePath += "Version2BuiltinModules.py";
			else
				resourcePath += "Version3BuiltinModules.py";

			// Load the definitions
			try {
				// The resource is read again in full on every call; only the parsed module is
				// cached, by the caller.
				using (Stream definitionStream = typeof(Builtins).GetTypeInfo().Assembly.GetManifestResourceStream(resourcePath)) {
					StreamReader sr = new StreamReader(definitionStream);
					string code = sr.ReadToEnd();
					if (!(string.IsNullOrEmpty(code))) {
						string nameStart = "# " + name + " start";
						string nameEnd = "# " + name + " end";
						// Ordinal matching keeps the marker lookup exact and independent of
						// culture; a name that is a prefix of another, such as "c" of "cmath",
						// still needs the trailing " start" to match.
						int start = code.IndexOf(nameStart, StringComparison.Ordinal);
						if (start != -1) {
							// The slice starts after the start marker, so the returned code
							// excludes the marker line text but keeps the following newline.
							start += nameStart.Length;
							// The end marker is searched only after the start, so an earlier stray
							// end marker cannot give a negative length.
							int end = code.IndexOf(nameEnd, start, StringComparison.Ordinal);
							if (end != -1) {
								code = code.Substring(start, end - start);
								return code;
							}
						}
					}
				}
			}
			catch (ArgumentException) { }
			catch (IOException) { }
			catch (UnauthorizedAccessException) { }

			// Read failures are swallowed and reported as null, the same as a module with no stub,
			// so a missing resource just disables that module.
			return null;
		}

		/// <summary>
		/// Returns all the built-in constants that were parsed.
		/// </summary>
		/// <value>A <see cref="BuiltinConstantDefinitions"/> containing all the built-in constants.</value>
		public static BuiltinConstantDefinitions Constants {
			get {
				// Lazy creation defers building the constants until first use; later calls return
				// the same instance.
				if (Builtins.constants == null)
					Builtins.constants = new BuiltinConstantDefinitions();

				return Builtins.constants;
			}
		}

		/// <summary>
		/// Returns all the built-in functions that were parsed.
		/// </summary>
		/// <value>A <see cref="BuiltinFunctionDefinitions"/> containing all the built-in functions.</value>
		public static BuiltinFunctionDefinitions Functions {
			get {
				if (Builtins.functions == null)
					Builtins.functions = new BuiltinFunctionDefinitions();

				return Builtins.functions;
			}
		}

		/// <summary>
		/// Returns the module definition for an additional built-in Python module by name.
		/// </summary>
		/// <param name="version">The Python version to which the module definition applies.</param>
		/// <param name="resolver">An <see cref="IResolver"/> implementation.</param>
		/// <param name="moduleRef">The module reference to return the built-in module for.</param>
		/// <returns>The <see cref="IModuleDefinition"/> for the additional built-in module.</returns>
		public static IModuleDefinition GetAdditionalModule(PythonVersion version, IResolver resolver, IModuleReference moduleRef) {
			// Both arguments are checked before anything is cached, so a bad call never leaves an
			// empty collection behind.
			if (resolver == null)
				throw new ArgumentNullException("resolver");
			
			if (moduleRef == null)
				throw new ArgumentNullException("moduleRef");
			
			// Get the applicable list of loaded modules (they're separated by Python version)
			ModuleDefinitionCollection loadedModules = null;
			// Only Version2 selects the version 2 cache; every other version shares the version 3
			// cache.
			if (version == PythonVersion.Version2) {
				if (Builtins.version2Modules == null)
					Builtins.version2Modules = new ModuleDefinitionCollection();
				loadedModules = Builtins.version2Modules;
			} else {
				if (Builtins.version3Modules == null)
					Builtins.version3Modules = new ModuleDefinitionCollection();
				loadedModules = Builtins.version3Modules;
			}

			// See if the module in question has already been loaded
			IModuleDefinition moduleDefinition = loadedModules[moduleRef.Name];
			// A module whose stub is missing or fails to parse is not cached, so each later
			// request for it repeats the resource read and parse.
			if (moduleDefinition == null) {
				// Get the module definition (or definitions if multiple) for the additional module
				string additionalModuleCode = GetAdditionalModuleCode(version, moduleRef.Name);
				if (!(string.IsNullOrEmpty(additionalModuleCode))) {
					moduleDefinition = Builtins.CreateModuleDefinition(version, resolver, moduleRef, additionalModuleCode);
					// Add to the loaded module list
					if (moduleDefinition != null)
						loadedModules.Add(moduleDefinition);
				}
			}

			return moduleDefinition;
		}

		/// <summary>
		/// Returns a list of built-in module names.
		/// </summary>
		/// <param name="version">The Python version to which the module definition applies.</param>
		/// <returns>A list of built-in module names.</returns>
		public static IList<string> GetAdditionalModuleNames(PythonVersion version) {
			// These names must match the start and end markers in the matching embedded resource,
			// or GetAdditionalModule returns null for them.
			if (version == PythonVersion.Version2)
				return new string[] { "array", "audioop", "binascii", "cPickle", "cStringIO", "cmath", "datetime", "errno", "exceptions", "future_builtins", "gc", "imageop", "imp", "itertools", "marshal", "math", "mmap", "msvcrt", "operator", "parser", "signal", "sys", "thread", "time", "zipimport", "zlib" };
			else
				return new string[] { "array", "atexit", "audioop", "binascii", "cmath", "errno", "faulthandler", "gc", "itertools", "marshal", "math", "mmap", "msvcrt", "parser", "signal", "sys", "time", "winreg", "zipimport", "zlib" };
		}

		/// <summary>
		/// Returns the types that were parsed.
		/// </summary>
		/// <value>A <see cref="BuiltinTypeDefinitions"/> containing the built-in types.</value>
		public static BuiltinTypeDefinitions Types {
			get {
				if (Builtins.types == null)
					Builtins.types = new BuiltinTypeDefinitions();

				return Builtins.types;
			}
		}

		/// <summary>
		/// Returns the module reference to the builtins module.
		/// </summary>
		/// <value>An <see cref="IModuleReference"/> to the builtins module.</value>
		public static IModuleReference Module {
			get {
				// The "builtins" name gives this reference the root path "[builtins]" rather than
				// a sub-path.
				if (Builtins.module == null)
					Builtins.module = new BuiltinModuleReference("builtins");

				return Builtins.module;
			}
		}
	}
}
