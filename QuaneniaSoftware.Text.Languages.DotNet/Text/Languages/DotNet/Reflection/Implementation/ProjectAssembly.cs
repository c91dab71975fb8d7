using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {

	/// <summary>
	/// The base class of an assembly built from the source files of a project; a language derives
	/// from it to give its case sensitivity and its resolver.
	/// </summary>
	public abstract class ProjectAssembly : IProjectAssembly {

		private IAssemblyName assemblyName;
		private ProjectAssemblyReferenceCollection assemblyReferences = new ProjectAssemblyReferenceCollection();
		private NamespaceDefinition globalNamespace;
		private NamespaceDefinitionLoader loader;
		private List<ISourceFile> mergedSourceFiles = new List<ISourceFile>();
		private NamespaceDefinitionCollection namespaces;
		private SourceFileCollection sourceFiles;

		/// <summary>
		/// Initializes a new instance of the <see cref="ProjectAssembly"/> class.
		/// </summary>
		/// <param name="assemblyName">The name of the assembly.</param>
		protected ProjectAssembly(IAssemblyName assemblyName) {
			if (assemblyName == null) throw new ArgumentNullException("assemblyName");
			this.assemblyName = assemblyName;
		}

		/// <summary>
		/// Brings the namespaces in step with the source files: the type definitions of removed or
		/// replaced files are unmerged and those of new files merged.
		/// </summary>
		private void EnsureNamespaces() {
			lock (this.mergedSourceFiles) {
				if (this.globalNamespace == null) {
					this.namespaces = new NamespaceDefinitionCollection(true);
					this.globalNamespace = new NamespaceDefinition(string.Empty, string.Empty, new NamespaceDefinitionCollection(false), new TypeDefinitionCollection());
					this.namespaces.Add(this.globalNamespace);
					this.loader = new NamespaceDefinitionLoader(this.globalNamespace, this.namespaces, this.IsLanguageCaseSensitive);
				}

				List<ISourceFile> currentSourceFiles = new List<ISourceFile>(this.SourceFiles);
				for (int i = this.mergedSourceFiles.Count - 1; i >= 0; i--) {
					if (!currentSourceFiles.Contains(this.mergedSourceFiles[i])) {
						this.loader.Unmerge(this.mergedSourceFiles[i]);
						this.mergedSourceFiles.RemoveAt(i);
					}
				}
				foreach (ISourceFile sourceFile in currentSourceFiles) {
					if (!this.mergedSourceFiles.Contains(sourceFile)) {
						this.loader.Merge(sourceFile);
						this.mergedSourceFiles.Add(sourceFile);
					}
				}
			}
		}

		/// <summary>
		/// Gets the assemblies the project references.
		/// </summary>
		/// <value>The assembly references.</value>
		public IProjectAssemblyReferenceCollection AssemblyReferences {
			get { return this.assemblyReferences; }
		}

		/// <summary>
		/// Returns the name of the assembly.
		/// </summary>
		/// <returns>The <see cref="IAssemblyName"/> of the assembly.</returns>
		public IAssemblyName GetAssemblyName() {
			return this.assemblyName;
		}

		/// <summary>
		/// Gets the global namespace, holding the types of all source files.
		/// </summary>
		/// <value>The global namespace.</value>
		public INamespaceDefinition GlobalNamespace {
			get {
				this.EnsureNamespaces();
				return this.globalNamespace;
			}
		}

		/// <summary>
		/// Gets whether names in the language are case-sensitive.
		/// </summary>
		/// <value><c>true</c> if names are case-sensitive; otherwise, <c>false</c>.</value>
		protected abstract bool IsLanguageCaseSensitive { get; }

		/// <summary>
		/// Gets every namespace declared by the source files, the global namespace first.
		/// </summary>
		/// <value>The namespaces.</value>
		public INamespaceDefinitionCollection Namespaces {
			get {
				this.EnsureNamespaces();
				return this.namespaces;
			}
		}

		/// <summary>
		/// Gets the resolver of the language.
		/// </summary>
		/// <value>The <see cref="IResolver"/>.</value>
		public abstract IResolver Resolver { get; }

		/// <summary>
		/// Gets the source files of the project.
		/// </summary>
		/// <value>The source files.</value>
		public ISourceFileCollection SourceFiles {
			get {
				if (this.sourceFiles == null)
					this.sourceFiles = new SourceFileCollection(this, this.IsLanguageCaseSensitive);
				return this.sourceFiles;
			}
		}

		/// <summary>
		/// Returns a <see cref="String"/> that represents this instance.
		/// </summary>
		/// <returns>A <see cref="String"/> that represents this instance.</returns>
		public override string ToString() {
			return "ProjectAssembly[Name=" + this.assemblyName.FullName + "]";
		}

	}
}
