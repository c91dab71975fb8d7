using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {

	/// <summary>
	/// The base class of assembly repositories: it reflects a compiled assembly into an
	/// <see cref="IBinaryAssembly"/> and counts the references to each loaded assembly; derived
	/// classes decide where the reflection data are cached.
	/// </summary>
	public abstract class AssemblyRepositoryBase : IAssemblyRepository {

		/// <summary>
		/// Adds a reference to a loaded assembly.
		/// </summary>
		/// <param name="assembly">The assembly.</param>
		public abstract void Add(IBinaryAssembly assembly);

		/// <summary>
		/// Creates a new <see cref="IBinaryAssembly"/> by reflecting the types of an assembly.
		/// </summary>
		/// <param name="assembly">The assembly to reflect.</param>
		/// <param name="assemblyName">The name of the assembly.</param>
		/// <param name="metadata">The file data of the assembly.</param>
		/// <returns>A new <see cref="IBinaryAssembly"/>, or <c>null</c> if there is no assembly to reflect.</returns>
		protected virtual IBinaryAssembly Create(System.Reflection.Assembly assembly, IAssemblyName assemblyName, IBinaryAssemblyMetadata metadata) {
			if ((assembly == null) || (assemblyName == null))
				return null;

			BinaryAssembly result = new BinaryAssembly(assemblyName, metadata);
			BinaryAssemblyLoader loader = new BinaryAssemblyLoader();
			BinaryAssemblyReferenceResolver referenceResolver = new BinaryAssemblyReferenceResolver(result);
			try {
				referenceResolver.Attach();
				result.HasLoadErrors = !loader.LoadAllTypes(assembly);
			} finally {
				referenceResolver.Detach();
			}
			result.Initialize(loader);
			return result;
		}

		/// <summary>
		/// Returns the loaded or cached <see cref="IBinaryAssembly"/> for an assembly, or creates it.
		/// </summary>
		/// <param name="assembly">The assembly, or <c>null</c> if only a cached reflection can be used.</param>
		/// <param name="assemblyName">The name of the assembly.</param>
		/// <param name="location">The path of the assembly file.</param>
		/// <returns>The <see cref="IBinaryAssembly"/>, or <c>null</c> if it cannot be had.</returns>
		protected abstract Task<IBinaryAssembly> GetOrCreateAsync(System.Reflection.Assembly assembly, IAssemblyName assemblyName, string location);

		/// <summary>
		/// Returns the <see cref="IBinaryAssembly"/> for an assembly, creating it if needed, and adds a reference to it.
		/// </summary>
		/// <param name="assembly">The assembly.</param>
		/// <param name="assemblyName">The name of the assembly, or <c>null</c> to take it from the assembly.</param>
		/// <returns>The <see cref="IBinaryAssembly"/>, or <c>null</c> if it cannot be had.</returns>
		public async Task<IBinaryAssembly> LoadAsync(System.Reflection.Assembly assembly, IAssemblyName assemblyName) {
			if (assembly == null) throw new ArgumentNullException("assembly");

			if (assemblyName == null)
				assemblyName = AssemblyName.ParseFullName(assembly.FullName);

			string location = null;
			if (!assembly.IsDynamic) {
				try {
					location = assembly.Location;
				}
				catch (NotSupportedException) {
				}
			}

			IBinaryAssembly result = await this.GetOrCreateAsync(assembly, assemblyName, String.IsNullOrEmpty(location) ? null : location);
			if (result != null)
				this.Add(result);
			return result;
		}

		/// <summary>
		/// Loads the assembly with a full name and returns its <see cref="IBinaryAssembly"/>, adding a reference to it.
		/// </summary>
		/// <param name="fullName">The full name of the assembly.</param>
		/// <returns>The <see cref="IBinaryAssembly"/>, or <c>null</c> if the assembly cannot be loaded.</returns>
		public async Task<IBinaryAssembly> LoadAsync(string fullName) {
			if (String.IsNullOrEmpty(fullName))
				return null;

			System.Reflection.Assembly assembly;
			try {
				assembly = System.Reflection.Assembly.Load(new System.Reflection.AssemblyName(fullName));
			}
			catch (FileNotFoundException) {
				return null;
			}
			catch (FileLoadException) {
				return null;
			}
			catch (BadImageFormatException) {
				return null;
			}
			catch (ArgumentException) {
				return null;
			}

			return await this.LoadAsync(assembly, AssemblyName.ParseFullName(fullName));
		}

		/// <summary>
		/// Deletes cached reflection data that are no longer needed.
		/// </summary>
		/// <returns>A task that completes when the cache is pruned.</returns>
		public abstract Task PruneCacheAsync();

		/// <summary>
		/// Removes a reference to a loaded assembly.
		/// </summary>
		/// <param name="assembly">The assembly.</param>
		public abstract void Remove(IBinaryAssembly assembly);

	}
}
