using System;
using System.Threading.Tasks;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for a repository that creates and caches the reflection data of compiled assemblies.
	/// </summary>
	public interface IAssemblyRepository {

		/// <summary>
		/// Returns the result of the add operation.
		/// </summary>
		void Add(IBinaryAssembly assembly);

		/// <summary>
		/// Gets the or create async.
		/// </summary>
		Task<IBinaryAssembly> LoadAsync(string fullName);

		/// <summary>
		/// Gets the or create async.
		/// </summary>
		Task<IBinaryAssembly> LoadAsync(System.Reflection.Assembly assembly, IAssemblyName assemblyName);

		/// <summary>
		/// Returns the result of the prune cache async operation.
		/// </summary>
		Task PruneCacheAsync();

		/// <summary>
		/// Returns the result of the remove operation.
		/// </summary>
		void Remove(IBinaryAssembly assembly);

	}
}
