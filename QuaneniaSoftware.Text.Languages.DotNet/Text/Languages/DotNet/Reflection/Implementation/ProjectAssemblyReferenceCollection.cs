namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	using System;
	using System.Linq;
	using System.Reflection;
	using System.Threading.Tasks;
	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Represents a collection of <see cref="IProjectAssemblyReference"/> objects.
	/// </summary>
	internal class ProjectAssemblyReferenceCollection : SimpleSynchronizedCollection<IProjectAssemblyReference>, IProjectAssemblyReferenceCollection {

		/// <summary>
		/// Adds the specified assembly to the collection.
		/// </summary>
		/// <param name="assembly">An assembly which implements <see cref="IAssembly"/>.</param>
		public IProjectAssemblyReference Add(IAssembly assembly) {
			if (assembly == null) throw new ArgumentNullException("assembly");
			// A null assembly name means the assembly cannot be keyed, so it is not added and null
			// is returned.
			var assemblyName = assembly.GetAssemblyName();

			// See if the assembly is already in the collection
			if ((assemblyName == null) || (this[assemblyName.FullName] != null)) return null;

			// Create the project assembly reference
			var result = new ProjectAssemblyReference(assembly);
			// The full-name check above keeps one reference per assembly full name; a duplicate
			// returns null rather than the existing entry.
			base.Add(result);
			return result;
		}

		/// <summary>
		/// Asynchronously adds the specified assembly to the collection.
		/// </summary>
		/// <param name="assembly">The assembly to add.</param>
		/// <returns>The resulting <see cref="IProjectAssemblyReference"/>.</returns>
		public async Task<IProjectAssemblyReference> AddAsync(System.Reflection.Assembly assembly) {
			return await this.AddAsync(assembly, null);
		}

		/// <summary>
		/// Asynchronously adds the specified assembly to the collection.
		/// </summary>
		/// <param name="assembly">The assembly to add.</param>
		/// <param name="assemblyName">An <see cref="IAssemblyName"/> which specifies the name of the assembly to add.</param>
		/// <returns>The resulting <see cref="IProjectAssemblyReference"/>.</returns>
		public async Task<IProjectAssemblyReference> AddAsync(System.Reflection.Assembly assembly, IAssemblyName assemblyName) {
			if (assembly == null) throw new ArgumentNullException("assembly");

			// Without an ambient repository a file-based repository is created for each call, so
			// loaded assemblies are not shared between calls.
			var repo = AmbientAssemblyRepositoryProvider.Repository ?? new FileBasedAssemblyRepository(null);
			var binaryAssembly = await repo.LoadAsync(assembly, assemblyName);

			// A failed load yields null instead of an exception, the same result as a duplicate.
			return ((binaryAssembly != null)) ? this.Add(binaryAssembly): null;
		}

		/// <summary>
		/// Asynchronously adds the assembly for the specified full name to the collection.
		/// </summary>
		/// <param name="fullName">The full name of an assembly.</param>
		/// <returns>The resulting <see cref="IProjectAssemblyReference"/>.</returns>
		public async Task<IProjectAssemblyReference> AddAsync(string fullName) {
			// A null or unknown full name is handled by the repository; a null result passes
			// through as null.
			var repo = AmbientAssemblyRepositoryProvider.Repository ?? new FileBasedAssemblyRepository(null);
			var binaryAssembly = await repo.LoadAsync(fullName);

			return ((binaryAssembly != null)) ? this.Add(binaryAssembly) : null;
		}

		/// <summary>
		/// Asynchronously adds the <c>MsCorLib</c> to the collection.
		/// </summary>
		/// <returns>The resulting <see cref="IProjectAssemblyReference"/>.</returns>
		public async Task<IProjectAssemblyReference> AddMsCorLibAsync() {
			// Use a type from mscorlib to get an instance of the mscorlib reference
			return await this.AddAsync(typeof(int).GetTypeInfo().Assembly);
		}

		/// <summary>
		/// Gets the <see cref="ProjectAssemblyReference"/> with the specified unique name.
		/// </summary>
		/// <value>The <see cref="ProjectAssemblyReference"/> with the specified key; otherwise, <see langword="null"/> if not in the collection.</value>
		public IProjectAssemblyReference this[IAssemblyName assemblyName] {
			get {
				// A null name matches nothing; equality is whatever IAssemblyName.Equals defines,
				// unlike the full-name indexer.
				if (assemblyName != null)
					foreach (var item in this)
						if ((item != null) && (assemblyName.Equals(item.AssemblyName))) return item;

				return null;
			}
		}

		/// <summary>
		/// Gets the <see cref="ProjectAssemblyReference"/> with the specified full name.
		/// </summary>
		/// <value>The <see cref="ProjectAssemblyReference"/> with the specified full name; otherwise, <see langword="null"/> if not in the collection.</value>
		public IProjectAssemblyReference this[string fullName] {
			get {
				foreach (var item in this)
					if ((item != null) && (item.AssemblyName != null)) {
						// Full names are compared ordinally ignoring case, so names differing only
						// in case count as duplicates in Add.
						if (string.Compare(item.AssemblyName.FullName, fullName, StringComparison.OrdinalIgnoreCase) == 0)
							return item;
					}

				return null;
			}
		}

		/// <summary>
		/// Explicit implementation forwards to the base property so both interface views report the
		/// same value.
		/// </summary>
		bool System.Collections.Generic.ICollection<IProjectAssemblyReference>.IsReadOnly {
			get {
				return base.IsReadOnly;
			}
		}
	}
}
