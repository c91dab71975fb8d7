using System;
using QuaneniaSoftware.Text.Languages.Python.Reflection;
													
namespace QuaneniaSoftware.Text.Languages.Python.Resolution.Implementation {

	/// <summary>
	/// A module resolver result.
	/// </summary>
	internal class ModuleResolverResult : ResolverResultBase, IModuleResolverResult {
		/// <summary>
		/// Holds the alias when one was given, otherwise the module's own name.
		/// </summary>
		private string name;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ModuleResolverResult"/> class.
		/// </summary>
		/// <param name="module">The <see cref="IModuleReference"/> that is referenced.</param>
		/// <param name="name">The alias name. If none is specified, the default name 
		/// will be used.</param>
		/// <param name="isWithinImportStatement">Indicates whether this resolver result is the result of an 
		/// import statement.</param>
		/// <param name="filterByPublicNames">Indicates whether to filter resolver results by only public symbols.</param>
		/// <exception cref="ArgumentNullException"><paramref name="module"/> is a null reference (Nothing in Visual Basic).</exception>
		public ModuleResolverResult(IModuleReference module, string name, bool isWithinImportStatement, bool filterByPublicNames) {
			// Only the module is checked; a null name is allowed and replaced below.
			if (module == null) throw new ArgumentNullException(nameof(module));
		
			this.Module = module;
			// Only null falls back to the module's name; an empty alias is kept as it is.
			this.name = name ?? module.Name;
			this.IsWithinImportStatement = isWithinImportStatement;
			this.FilterByPublicNames = filterByPublicNames;
		}
		
		/// <inheritdoc />
		public override IResolverResult Clone(string alias) {
			// Both flags carry over, so a renamed copy filters public names and reports its import
			// context the same way as the original.
			return new ModuleResolverResult(this.Module, alias ?? this.Name, this.IsWithinImportStatement, this.FilterByPublicNames);
		}

		/// <summary>
		/// Gets a value indicating whether to filter public members only.
		/// </summary>
		public bool FilterByPublicNames { get; private set; }
		
		/// <summary>
		/// Gets a value indicating whether this resolver result is the result of an import statement.
		/// </summary>
		public bool IsWithinImportStatement { get; private set; }

		/// <inheritdoc />
		public override ResolverResultKind Kind {
			get {
				return ResolverResultKind.Module;
			}
		}
		
		/// <inheritdoc />
		public override string Name {
			get {
				return this.name;
			}
		}

		/// <summary>
		/// Gets the <see cref="IModuleReference"/> that is referenced.
		/// </summary>
		public IModuleReference Module { get; private set; }
		
		/// <inheritdoc />
		public override string ToString() {
			return "ModuleResolverResult[Name=" + this.Name + "]";
		}
		
		/// <inheritdoc />
		public override ITypeDefinition Type {
			// A module carries no type definition, so callers must handle a null type for this
			// kind.
			get { return null; }
		}
		
		/// <inheritdoc />
		public override bool TypeIsInstance {
			get {
				// Reports true even though there is no type.
				return true;
			}
		}
	}
}
