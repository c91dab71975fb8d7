using System;
using System.Text;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {

	/// <summary>
	/// Represents an assembly reflected from a compiled binary, filled from a <see cref="BinaryAssemblyLoader"/>.
	/// </summary>
	internal class BinaryAssembly : IBinaryAssembly {

		private IBinaryAssemblyReferenceCollection assemblyReferences;
		private IAssemblyName assemblyName;
		private INamespaceDefinition globalNamespace;
		private IBinaryAssemblyMetadata metadata;
		private INamespaceDefinitionCollection namespaces;

		/// <summary>
		/// Initializes a new instance of the <see cref="BinaryAssembly"/> class.
		/// </summary>
		/// <param name="assemblyName">The name of the assembly.</param>
		/// <param name="metadata">The file data of the assembly.</param>
		public BinaryAssembly(IAssemblyName assemblyName, IBinaryAssemblyMetadata metadata) {
			if (assemblyName == null) throw new ArgumentNullException("assemblyName");
			this.assemblyName = assemblyName;
			this.metadata = metadata ?? new BinaryAssemblyMetadata();
		}

		/// <summary>
		/// Takes the namespaces and references that a loader has built.
		/// </summary>
		/// <param name="loader">The loader that loaded the types of this assembly.</param>
		internal void Initialize(BinaryAssemblyLoader loader) {
			if (loader == null) throw new ArgumentNullException("loader");
			this.assemblyReferences = loader.AssemblyReferences;
			this.globalNamespace = loader.GlobalNamespace;
			this.namespaces = loader.Namespaces;
		}

		/// <summary>
		/// Gets the assemblies this assembly references.
		/// </summary>
		public IBinaryAssemblyReferenceCollection AssemblyReferences {
			get { return this.assemblyReferences; }
		}

		/// <summary>
		/// Gets or sets the XML documentation of the assembly.
		/// </summary>
		public IAssemblyDocumentation Documentation { get; set; }

		/// <summary>
		/// Returns the name of the assembly.
		/// </summary>
		/// <returns>The <see cref="IAssemblyName"/> of the assembly.</returns>
		public IAssemblyName GetAssemblyName() {
			return this.assemblyName;
		}

		/// <summary>
		/// Gets the global namespace.
		/// </summary>
		public INamespaceDefinition GlobalNamespace {
			get { return this.globalNamespace; }
		}

		/// <summary>
		/// Gets or sets whether some types could not be loaded.
		/// </summary>
		public bool HasLoadErrors { get; internal set; }

		/// <summary>
		/// Gets the last write time of the assembly file.
		/// </summary>
		public DateTime? LastModifiedDateTime {
			get { return this.metadata.LastModifiedDateTime; }
		}

		/// <summary>
		/// Gets the path of the assembly file.
		/// </summary>
		public string Location {
			get { return this.metadata.Location; }
		}

		/// <summary>
		/// Gets the simple name of the assembly.
		/// </summary>
		public string Name {
			get { return this.assemblyName.Name; }
		}

		/// <summary>
		/// Gets every namespace of the assembly, the global namespace first.
		/// </summary>
		public INamespaceDefinitionCollection Namespaces {
			get { return this.namespaces; }
		}

		/// <summary>
		/// Gets the size of the assembly file.
		/// </summary>
		public long? Size {
			get { return this.metadata.Size; }
		}

		/// <summary>
		/// Returns a <see cref="String"/> that represents this instance.
		/// </summary>
		/// <returns>A <see cref="String"/> that represents this instance.</returns>
		public override string ToString() {
			return "BinaryAssembly[Name=" + this.assemblyName.FullName + "]";
		}

		/// <summary>
		/// Returns the namespace tree with its types, one per line, for debugging.
		/// </summary>
		/// <returns>The namespace tree as text.</returns>
		public string ToTreeString() {
			StringBuilder text = new StringBuilder();
			text.AppendLine(this.ToString());
			if (this.globalNamespace != null)
				text.Append(this.globalNamespace.ToTreeString(1));
			return text.ToString();
		}

	}
}
