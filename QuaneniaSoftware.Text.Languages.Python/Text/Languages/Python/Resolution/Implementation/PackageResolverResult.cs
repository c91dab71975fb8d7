using System;
using QuaneniaSoftware.Text.Languages.Python.Reflection;
													
namespace QuaneniaSoftware.Text.Languages.Python.Resolution.Implementation {

	/// <summary>
	/// A package resolver result.
	/// </summary>
	internal class PackageResolverResult : ResolverResultBase, IPackageResolverResult {
		/// <summary>
		/// Holds the alias when one was given, otherwise the package's own name.
		/// </summary>
		private string name;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PackageResolverResult"/> class.
		/// </summary>
		/// <param name="package">The <see cref="IPackageReference"/> that is referenced.</param>
		/// <param name="name">The alias name. If none is specified, the default name 
		/// will be used.</param>
		/// <param name="isWithinImportStatement">Indicates whether this resolver result is the result of an 
		/// import statement.</param>
		/// <param name="filterByPublicNames">Indicates whether to filter resolver results by only public symbols.</param>
		/// <exception cref="ArgumentNullException"><paramref name="package"/> is a null reference (Nothing in Visual Basic).</exception>
		public PackageResolverResult(IPackageReference package, string name, bool isWithinImportStatement, bool filterByPublicNames) {
			// Only the package is checked; a null name is allowed and replaced below.
			if (package == null) throw new ArgumentNullException(nameof(package));
		
			this.Package = package;
			// Only null falls back to the package's name; an empty alias is kept as it is.
			this.name = name ?? package.Name;
			this.IsWithinImportStatement = isWithinImportStatement;
			this.FilterByPublicNames = filterByPublicNames;
		}
		
		/// <inheritdoc />
		public override IResolverResult Clone(string alias) {
			// Both flags carry over, so a renamed copy filters public names and reports its import
			// context the same way as the original.
			return new PackageResolverResult(this.Package, alias ?? this.Name, this.IsWithinImportStatement, this.FilterByPublicNames);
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
				return ResolverResultKind.Package;
			}
		}
		
		/// <inheritdoc />
		public override string Name {
			get {
				return this.name;
			}
		}

		/// <summary>
		/// Gets the <see cref="IPackageReference"/> that is referenced.
		/// </summary>
		public IPackageReference Package { get; private set; }
		
		/// <inheritdoc />
		public override string ToString() {
			return "PackageResolverResult[Name=" + this.Name + "]";
		}
		
		/// <inheritdoc />
		public override ITypeDefinition Type {
			// A package carries no type definition, so callers must handle a null type for this
			// kind.
			get { return null; }
		}
		
		/// <inheritdoc />
		public override bool TypeIsInstance {
			get {
				// Reports true even though there is no type, matching the module result.
				return true;
			}
		}
	}
}
