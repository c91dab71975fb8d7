using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Windows.Storage;
using QuaneniaSoftware.Text.Languages.Python.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Reflection;
using QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation;

namespace QuaneniaSoftware.Text.Languages.Python.Resolution.Implementation {

	/// <summary>
	/// Represents a container of objects needed for resolution of a <see cref="Expression"/>.
	/// </summary>
	internal class ResolverData {

		/// <summary>
		/// Created lazily by AssertTypeHintCache and dropped by ClearResults, so a null value
		/// simply means no assert hints were recorded in this operation.
		/// </summary>
		private IDictionary<string, ITypeResolverResult> assertTypeHintCache;
		private bool allowExternalModuleLookup = true;
		/// <summary>
		/// Counts how many times Clone has been chained from the first instance; the root instance
		/// has level zero and each Clone adds one.
		/// </summary>
		private int cloneLevel;
		/// <summary>
		/// Keyed by the upper-cased module path that PushModuleDefinition uses. Unlike the file
		/// system and package caches, Clone does not pass this cache on, so every clone begins with
		/// an empty one.
		/// </summary>
		private IDictionary<string, Dictionary<string, IResolverResult>> moduleDefinitionResultCache = new Dictionary<string, Dictionary<string, IResolverResult>>();
		private Stack<ModuleDefinitionData> moduleDefinitionStack = new Stack<ModuleDefinitionData>();
		private IModuleDefinition moduleBeingResolved;
		private ModuleLoader moduleLoader;
		private IDictionary<string, IPackageDefinition> packageDefinitionCache = new Dictionary<string, IPackageDefinition>();
		private IResolverRequest originalRequest;
		private string path;
		private IResolverResult primaryResult;
		private IDictionary<Expression, ITypeDefinition> resolvedExpressionCache = new Dictionary<Expression, ITypeDefinition>();
		private IDictionary<string, IResolverResult> results;
		/// <summary>
		/// The three file system caches, the package cache and the resolved expression cache are
		/// handed to every clone by reference, so anything one clone adds can be seen by all the
		/// others.
		/// </summary>
		private IDictionary<string, IDictionary<string, StorageFolder>> fileSystemChildPackageCache = new Dictionary<string, IDictionary<string, StorageFolder>>();
		private IDictionary<string, IDictionary<string, StorageFile>> fileSystemPackageModuleCache = new Dictionary<string, IDictionary<string, StorageFile>>();
		private IDictionary<string, StorageFolder> fileSystemPathToPackageCache = new Dictionary<string, StorageFolder>();

		/// <summary>
		/// Initializes a new instance of the <see cref="ResolverData"/> class.
		/// </summary>
		/// <param name="originalRequest">The <see cref="IResolverRequest"/> providing context about where resolution is occurring.</param>
		/// <param name="moduleLoader">The <see cref="ModuleLoader"/> used to locate external modules.</param>
		/// <param name="moduleBeingResolved">The <see cref="IModuleDefinition"/> being resolved.</param>
		/// <param name="path">The physical file path to the source document that contains the <see cref="Expression"/>.</param>
		/// <param name="cloneLevel">An <see cref="int"/> identifying how deep the clone is.</param>
		public ResolverData(IResolverRequest originalRequest, ModuleLoader moduleLoader, IModuleDefinition moduleBeingResolved = null, string path = null, int cloneLevel = 0) {
			// Both of these arguments are required; the remaining ones may be null and cloneLevel
			// defaults to zero.
			if (originalRequest == null) throw new ArgumentNullException("originalRequest");
			if (moduleLoader == null) throw new ArgumentNullException("moduleLoader");
			
			// Save values
			this.originalRequest = originalRequest;
			this.moduleLoader = moduleLoader;
			this.moduleBeingResolved = moduleBeingResolved;
			this.path = path;
			this.cloneLevel = cloneLevel;
		}

		/// <summary>
		/// The first result added at the top level becomes the primary result. Adding a name that
		/// is already present throws, so every caller checks ContainsKey before calling this.
		/// </summary>
		private void AddResultCore(string name, IResolverResult result) {
			if (primaryResult == null) primaryResult = result;
			results.Add(name, result);
		}

		/// <summary>
		/// The path is read from the document's file name only when none was supplied. If the
		/// snapshot is null or the document is not an ICodeDocument, the path stays null and this
		/// lookup runs again on the next read.
		/// </summary>
		private void EnsurePathCreated() {
			if (path == null) {
				if ((originalRequest != null) && (originalRequest.Context != null)) {
					var snapshotOffset = originalRequest.Context.SnapshotOffset;
					var snapshot = snapshotOffset.Snapshot;
					if (snapshot != null) {
						var file = snapshot.Document as ICodeDocument;
						if (file != null) path = file.FileName;
					}
				}
			}
		}

		private void EnsureResultsCreated() {
			if (this.results == null) this.results = new Dictionary<string, IResolverResult>();
		}

		/// <summary>
		/// Adds the specified <see cref="IFieldDefinition"/> to the results for resolution.
		/// </summary>
		/// <param name="fieldDef">The <see cref="IFieldDefinition"/> to add.</param>
		/// <param name="alias">An alternate name for the result.</param>
		/// <param name="typeDef">The <see cref="ITypeDefinition"/> for the result.</param>
		public void AddFieldDefinitionResult(IFieldDefinition fieldDef, string alias, ITypeDefinition typeDef) {
			if (fieldDef == null) throw new ArgumentNullException("fieldDef");
			
			EnsureResultsCreated();
			// The alias takes precedence over the definition's own name. When both are null the
			// result is dropped silently.
			string name = alias ?? fieldDef.Name;
			if (name != null) {
				// When a module definition is being collected, the result goes into that module's
				// buffer and is filtered into the main results later by PopModuleDefinition. For
				// any name, the first addition wins and later ones are ignored.
				if (moduleDefinitionStack.Count > 0) {
					var moduleDefData = moduleDefinitionStack.Peek();
					if (!moduleDefData.Results.ContainsKey(name)) {
						moduleDefData.Results.Add(name, new FieldResolverResult(fieldDef, name, typeDef ?? fieldDef.Type, true));
					}
				} else {
					if (!this.results.ContainsKey(name)) AddResultCore(name, new FieldResolverResult(fieldDef, name, typeDef ?? fieldDef.Type, true));
				}
			}
		}

		/// <summary>
		/// Adds the specified <see cref="IFunctionDefinition"/> to the results for resolution.
		/// </summary>
		/// <param name="functionDef">The <see cref="IFunctionDefinition"/> to add.</param>
		/// <param name="alias">An alternate name for the result.</param>
		/// <param name="referenceKind">The <see cref="FunctionReferenceKind"/> for the result.</param>
		/// <param name="typeDef">The <see cref="ITypeDefinition"/> for the result.</param>
		/// <param name="invocationArguments">A list of <see cref="Argument"/> instances used during the invocation.</param>
		/// <remarks>The <paramref name="typeDef"/> defaults to <see cref="IFunctionDefinition.ReturnType"/> if not specified.</remarks>
		public void AddFunctionDefinitionResult(IFunctionDefinition functionDef, string alias, FunctionReferenceKind referenceKind, ITypeDefinition typeDef, IList<Argument> invocationArguments) {
			if (functionDef == null) throw new ArgumentNullException("functionDef");
			
			EnsureResultsCreated();
			string name = alias ?? functionDef.Name;
			if (name != null) {
				if (moduleDefinitionStack.Count > 0) {
					var moduleDefData = moduleDefinitionStack.Peek();
					if (!moduleDefData.Results.ContainsKey(name)) {
						// The FieldResolverResult is given the resolved name, while this result is
						// given the raw alias, which may be null, so its own name logic decides
						// the final name.
						moduleDefData.Results.Add(name, new FunctionResolverResult(functionDef, alias, referenceKind, typeDef ?? functionDef.ReturnType, true, invocationArguments));
					}
				} else {
					if (!this.results.ContainsKey(name)) AddResultCore(name, new FunctionResolverResult(functionDef, alias, referenceKind, typeDef ?? functionDef.ReturnType, true, invocationArguments));
				}
			}
		}

		/// <summary>
		/// Adds the specified <see cref="IModuleReference"/> to the results for resolution.
		/// </summary>
		/// <param name="modulePath">The path to the module.</param>
		/// <param name="alias">An alternate name for the result.</param>
		/// <param name="isWithinImportStatement">Whether the module must be from an import statement.</param>
		/// <param name="filterByPublicNames">Whether to filter the results to only those that are public for the <see cref="IModuleReference"/>.</param>
		public void AddModuleReferenceResult(string modulePath, string alias, bool isWithinImportStatement, bool filterByPublicNames) {
			if (modulePath == null) throw new ArgumentNullException("modulePath");
			
			this.AddModuleReferenceResult(new ModuleReference(modulePath), alias, isWithinImportStatement, filterByPublicNames);
		}

		/// <summary>
		/// Adds the specified <see cref="IModuleReference"/> to the results for resolution.
		/// </summary>
		/// <param name="moduleRef">The <see cref="IModuleReference"/> to add.</param>
		/// <param name="alias">An alternate name for the result.</param>
		/// <param name="isWithinImportStatement">Whether the module must be from an import statement.</param>
		/// <param name="filterByPublicNames">Whether to filter the results to only those that are public for the <see cref="IModuleReference"/>.</param>
		public void AddModuleReferenceResult(IModuleReference moduleRef, string alias, bool isWithinImportStatement, bool filterByPublicNames) {
			if (moduleRef == null) throw new ArgumentNullException("moduleRef");
			
			EnsureResultsCreated();
			string name = alias ?? moduleRef.Name;
			if (name != null) {
				if (moduleDefinitionStack.Count > 0) {
					var moduleDefData = moduleDefinitionStack.Peek();
					if (!moduleDefData.Results.ContainsKey(name)) {
						moduleDefData.Results.Add(name, new ModuleResolverResult(moduleRef, alias, isWithinImportStatement, filterByPublicNames));
						return;
					}
				} else {
					if (!this.results.ContainsKey(name)) {
						AddResultCore(name, new ModuleResolverResult(moduleRef, alias, isWithinImportStatement, filterByPublicNames));
						return;
					}
				}
			}
		}

		/// <summary>
		/// Adds the specified <see cref="IPackageReference"/> to the results for resolution.
		/// </summary>
		/// <param name="packagePath">The path to the package.</param>
		/// <param name="alias">An alternate name for the result.</param>
		/// <param name="isWithinImportStatement">Whether the package must be from an import statement.</param>
		/// <param name="filterByPublicNames">Whether to filter the results to only those that are public for the <see cref="IPackageReference"/>.</param>
		public void AddPackageReferenceResult(string packagePath, string alias, bool isWithinImportStatement, bool filterByPublicNames) {
			if (packagePath == null) throw new ArgumentNullException("packagePath");
			EnsureResultsCreated();
			
			// Try to get reference type to use for convenient name
			var resolverResultObj = new PackageReference(packagePath);
			string name = alias ?? resolverResultObj.Name;
			if (name != null) {
				if (moduleDefinitionStack.Count > 0) {
					var moduleDefData = moduleDefinitionStack.Peek();
					if (!moduleDefData.Results.ContainsKey(name)) {
						moduleDefData.Results.Add(name, new PackageResolverResult(resolverResultObj, alias, isWithinImportStatement, filterByPublicNames));
					}
				} else {
					if (!this.results.ContainsKey(name)) AddResultCore(name, new PackageResolverResult(resolverResultObj, alias, isWithinImportStatement, filterByPublicNames));
				}
			}
		}

		/// <summary>
		/// Adds the specified <see cref="IParameterDefinition"/> to the results for resolution.
		/// </summary>
		/// <param name="parameterDef">The <see cref="IParameterDefinition"/> to add.</param>
		/// <param name="alias">An alternate name for the result.</param>
		/// <param name="typeDef">The <see cref="ITypeDefinition"/> for the result.</param>
		/// <param name="typeIsInstance">Whether the resulting <see cref="ITypeDefinition"/> is an instance of the type.</param>
		public void AddParameterDefinitionResult(IParameterDefinition parameterDef, string alias, ITypeDefinition typeDef, bool typeIsInstance) {
			if (parameterDef == null) throw new ArgumentNullException("parameterDef");
			
			// Allow use of type from parameter definition
			if (typeDef == null) typeDef = parameterDef.Type;
			
			// Use a matching hint if found in assert type
			ITypeResolverResult typeHint;
			if ((typeDef == null) && (this.assertTypeHintCache != null) && (this.assertTypeHintCache.TryGetValue(parameterDef.Name, out typeHint))) {
				typeDef = typeHint.Type;
				typeIsInstance = typeHint.TypeIsInstance;
			}
			
			// Add result
			EnsureResultsCreated();
			string name = alias ?? parameterDef.Name;
			if (name != null) {
				if (moduleDefinitionStack.Count > 0) {
					var moduleDefData = moduleDefinitionStack.Peek();
					if (!moduleDefData.Results.ContainsKey(name)) {
						moduleDefData.Results.Add(name, new ParameterResolverResult(parameterDef, alias, typeDef, typeIsInstance));
					}
				} else {
					if (!this.results.ContainsKey(name)) AddResultCore(name, new ParameterResolverResult(parameterDef, alias, typeDef, typeIsInstance));
				}
			}
		}

		/// <summary>
		/// Adds the specified <see cref="IResolverResult"/> to the results for resolution.
		/// </summary>
		/// <param name="result">The <see cref="IResolverResult"/> to add.</param>
		public void AddResult(IResolverResult result) {
			if (result == null) throw new ArgumentNullException("result");
			
			EnsureResultsCreated();
			if (result.Name != null) {
				if (moduleDefinitionStack.Count > 0) {
					var moduleDefData = moduleDefinitionStack.Peek();
					if (!moduleDefData.Results.ContainsKey(result.Name)) {
						moduleDefData.Results.Add(result.Name, result);
					}
				} else {
					if (!results.ContainsKey(result.Name)) AddResultCore(result.Name, result);
				}
			}
		}

		/// <summary>
		/// Adds the specified <see cref="ITypeDefinition"/> to the results for resolution.
		/// </summary>
		/// <param name="typeDef">The <see cref="ITypeDefinition"/> to add.</param>
		/// <param name="alias">An alternate name for the result.</param>
		/// <param name="typeIsInstance">Whether the resulting <see cref="ITypeDefinition"/> is an instance of the type.</param>
		public void AddTypeDefinitionResult(ITypeDefinition typeDef, string alias, bool typeIsInstance) {
			if (typeDef == null) throw new ArgumentNullException("typeDef");
			
			EnsureResultsCreated();
			string name = alias ?? typeDef.Name;
			if (name != null) {
				if (moduleDefinitionStack.Count > 0) {
					var moduleDefData = moduleDefinitionStack.Peek();
					if (!moduleDefData.Results.ContainsKey(name)) {
						moduleDefData.Results.Add(name, new TypeResolverResult(typeDef, alias, typeIsInstance));
					}
				} else {
					if (!this.results.ContainsKey(name)) AddResultCore(name, new TypeResolverResult(typeDef, alias, typeIsInstance));
				}
			}
		}

		/// <summary>
		/// Adds the specified <see cref="IVariableDefinition"/> to the results for resolution.
		/// </summary>
		/// <param name="variableDef">The <see cref="IVariableDefinition"/> to add.</param>
		/// <param name="alias">An alternate name for the result.</param>
		/// <param name="typeDef">The <see cref="ITypeDefinition"/> for the result.</param>
		public void AddVariableDefinitionResult(IVariableDefinition variableDef, string alias, ITypeDefinition typeDef) {
			if (variableDef == null) throw new ArgumentNullException("variableDef");
			
			EnsureResultsCreated();
			string name = alias ?? variableDef.Name;
			if (name != null) {
				if (moduleDefinitionStack.Count > 0) {
					var moduleDefData = moduleDefinitionStack.Peek();
					if (!moduleDefData.Results.ContainsKey(name)) {
						moduleDefData.Results.Add(name, new VariableResolverResult(variableDef, alias, typeDef ?? variableDef.Type, true));
					}
				} else {
					if (!this.results.ContainsKey(name)) AddResultCore(name, new VariableResolverResult(variableDef, alias, typeDef ?? variableDef.Type, true));
				}
			}
		}

		/// <summary>
		/// Gets or sets whether external module lookup is allowed in the current resolution operation.
		/// </summary>
		public bool AllowExternalModuleLookup {
			get { return this.allowExternalModuleLookup; }
			set { this.allowExternalModuleLookup = value; }
		}

		/// <summary>
		/// Gets the assert type hint cache.
		/// </summary>
		public IDictionary<string, ITypeResolverResult> AssertTypeHintCache {
			get {
				// Created on first access. ClearResults resets it to null, so hints never carry
				// over from one resolution operation to the next.
				if (this.assertTypeHintCache == null) this.assertTypeHintCache = new Dictionary<string, ITypeResolverResult>();
				return this.assertTypeHintCache;
			}
		}

		/// <summary>
		/// Clears the resolved <see cref="IResolverResult"/> instances for the current resolution operation.
		/// </summary>
		public void ClearResults() {
			// Only the per-operation state is reset here. The module stack and every cache are
			// kept.
			this.assertTypeHintCache = null;
			this.primaryResult = null;
			this.results = null;
		}

		/// <summary>
		/// Clones the data contained by the instance.
		/// </summary>
		/// <returns>A new <see cref="ResolverData"/>.</returns>
		public ResolverData Clone() {
			// The clone starts with no results and an empty module stack, but it shares the file
			// system, package and expression caches with this instance.
			var result = new ResolverData(this.originalRequest, this.moduleLoader, this.moduleBeingResolved, this.path, this.cloneLevel + 1);
			result.allowExternalModuleLookup = this.allowExternalModuleLookup;
			result.fileSystemChildPackageCache = this.fileSystemChildPackageCache;
			result.fileSystemPackageModuleCache = this.fileSystemPackageModuleCache;
			result.fileSystemPathToPackageCache = this.fileSystemPathToPackageCache;
			result.packageDefinitionCache = this.packageDefinitionCache;
			result.resolvedExpressionCache = this.resolvedExpressionCache;
			return result;
		}

		/// <summary>
		/// Creates an <see cref="IResolverResultSet"/> based on current data.
		/// </summary>
		/// <returns>An <see cref="IResolverResultSet"/>.</returns>
		public IResolverResultSet CreateResultSet() {
			var resolverResults = new ResolverResultSet();
			if (this.results != null) {
				foreach (var result in this.results.Values) {
					// Results appear in the order of the dictionary's enumeration, and null
					// entries are left out.
					if (result != null) resolverResults.Results.Add(result);
				}
			}
			return resolverResults;
		}

		/// <summary>
		/// Gets the file system child package cache.
		/// </summary>
		public IDictionary<string, IDictionary<string, StorageFolder>> FileSystemChildPackageCache {
			get { return this.fileSystemChildPackageCache; }
		}

		/// <summary>
		/// Gets the file system package module cache.
		/// </summary>
		public IDictionary<string, IDictionary<string, StorageFile>> FileSystemPackageModuleCache {
			get { return this.fileSystemPackageModuleCache; }
		}

		/// <summary>
		/// Gets the file system path to package cache.
		/// </summary>
		public IDictionary<string, StorageFolder> FileSystemPathToPackageCache {
			get { return this.fileSystemPathToPackageCache; }
		}

		/// <summary>
		/// Gets the primary module currently being resolved.
		/// </summary>
		public IModuleDefinition ModuleBeingResolved {
			get { return this.moduleBeingResolved; }
		}

		/// <summary>
		/// Gets the data loader associated with the request and used to locate external modules.
		/// </summary>
		public ModuleLoader ModuleLoader {
			get { return this.moduleLoader; }
		}

		/// <summary>
		/// Gets the original <see cref="IResolverRequest"/> instance.
		/// </summary>
		public IResolverRequest OriginalRequest {
			get { return this.originalRequest; }
		}

		/// <summary>
		/// Gets the package definition cache.
		/// </summary>
		public IDictionary<string, IPackageDefinition> PackageDefinitionCache {
			get { return this.packageDefinitionCache; }
		}

		/// <summary>
		/// Gets or sets the path to the source document.
		/// </summary>
		public string Path {
			// Reading the path may fill it in lazily from the request's document. Setting it to
			// null lets the next read derive it again.
			get {
				this.EnsurePathCreated();
				return this.path;
			}
			set { this.path = value; }
		}

		/// <summary>
		/// Gets the primary <see cref="IResolverResult"/> instance that was found, or <see langword="null"/> if there is none.
		/// </summary>
		public IResolverResult PrimaryResult {
			get { return this.primaryResult; }
		}

		/// <summary>
		/// Clears the name filter of the module definition on top of the stack.
		/// </summary>
		public void PopFromImportNameFilter() {
			if (moduleDefinitionStack.Count > 0) {
				var moduleDefData = moduleDefinitionStack.Peek();
				moduleDefData.NameFilter = null;
			}
		}

		/// <summary>
		/// Pops a module definition off the stack.
		/// </summary>
		/// <param name="allowCaching"><see langword="true"/> if the results can be cached.</param>
		public void PopModuleDefinition(bool allowCaching) {
			if (moduleDefinitionStack.Count > 0) {
				var moduleDefData = moduleDefinitionStack.Pop();

				// The filter comes from the enclosing module, meaning the one that issued the
				// 'from X import y'. For the outermost module there is no filter, so every result
				// passes through.
				IDictionary<string, string> nameFilter = null;
				if (moduleDefinitionStack.Count > 0) {
					nameFilter = moduleDefinitionStack.Peek().NameFilter;
				}
				
				foreach (var result in moduleDefData.Results) {
					var key = result.Key;
					string @alias = null;
					// With a filter in place, only names listed in it pass. A mapping such as
					// {"y": "z"} brings in y as a clone named z, while an empty or null alias
					// keeps the original name.
					if ((nameFilter == null) || nameFilter.TryGetValue(key, out @alias)) {
						if (!string.IsNullOrEmpty(@alias) && (result.Value.Name != @alias)) {
							// AddResult checks the stack again, so these results go into the
							// enclosing module's buffer if there is one, and into the top-level
							// results otherwise.
							this.AddResult(result.Value.Clone(@alias));
						} else {
							this.AddResult(result.Value);
						}
					}
				}
				
				// The cached results are the complete, unfiltered set for the module, so a later
				// push can apply a different name filter to them.
				if (allowCaching) moduleDefinitionResultCache[moduleDefData.Path] = moduleDefData.Results;
			}
		}

		/// <summary>
		/// Sets the name filter of the module definition on top of the stack.
		/// </summary>
		/// <param name="nameFilter">The names to import, mapped to their aliases.</param>
		public void PushFromImportNameFilter(IDictionary<string, string> nameFilter) {
			if (moduleDefinitionStack.Count > 0) {
				var moduleDefData = moduleDefinitionStack.Peek();
				moduleDefData.NameFilter = nameFilter;
			}
		}

		/// <summary>
		/// Pushes a module definition onto the stack.
		/// </summary>
		/// <param name="modulePath">The path to the module.</param>
		/// <returns><see langword="true"/> if the push succeeded.</returns>
		public bool PushModuleDefinition(string modulePath) {
			// Paths are upper-cased so that the cycle check and the cache lookups ignore case
			// differences. A null modulePath throws here.
			modulePath = modulePath.ToUpperInvariant();
			// When a module is already on the stack, the push is refused, which stops resolution
			// of a cyclic import.
			if (this.moduleDefinitionStack.Any((m) => (m.Path == modulePath))) return false;
			
			Dictionary<string, IResolverResult> cachedResults;
			// A cache hit replays the cached results through the current name filter and returns
			// false, so the caller does not resolve the module again and must not pop it.
			if (moduleDefinitionResultCache.TryGetValue(modulePath, out cachedResults)) {

				// Filter cached items based on current name filter (from 'from X import y' statement)
				IDictionary<string, string> nameFilter = null;
				if (moduleDefinitionStack.Count > 0) {
					nameFilter = moduleDefinitionStack.Peek().NameFilter;
				}

				foreach (var result in cachedResults) {
					var key = result.Key;
					string @alias = null;
					if ((nameFilter == null) || nameFilter.TryGetValue(key, out @alias)) {
						if (!string.IsNullOrEmpty(@alias) && (result.Value.Name != @alias)) {
							this.AddResult(result.Value.Clone(@alias));
						} else {
							this.AddResult(result.Value);
						}
					}
				}
				
				return false;
			}

			// Returns true only in this case. Every successful push must later be matched by a
			// call to PopModuleDefinition.
			moduleDefinitionStack.Push(new ModuleDefinitionData(modulePath));
			return true;
		}

		/// <summary>
		/// Gets the resolved expression cache.
		/// </summary>
		public IDictionary<Expression, ITypeDefinition> ResolvedExpressionCache {
			get { return this.resolvedExpressionCache; }
		}

		private class ModuleDefinitionData {

			private Dictionary<string, IResolverResult> results = new Dictionary<string, IResolverResult>();

			public ModuleDefinitionData(string path) {
				this.Path = path;
			}

			public IDictionary<string, string> NameFilter { get; set; }

			public string Path { get; private set; }

			public Dictionary<string, IResolverResult> Results {
				get { return results; }
			}

		}

	}

}
