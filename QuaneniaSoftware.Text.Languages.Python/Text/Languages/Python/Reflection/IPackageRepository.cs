namespace QuaneniaSoftware.Text.Languages.Python.Reflection {
	using System;
	using System.Threading.Tasks;

	/// <summary>
	/// Defines a programmable package repository.
	/// </summary>
	public interface IPackageRepository {

		/// <summary>
		/// Asynchronously creates an <see cref="IPackageDefinition"/> in the repository.
		/// </summary>
		/// <param name="version">The Python version for which to return a package definition.</param>
		/// <param name="path">The path to the package.</param>
		/// <returns>
		/// The package definition, if it exists in the repository; otherwise, <see langword="null"/>.
		/// </returns>
		/// <exception cref="ArgumentException"><paramref name="path"/> is empty or contains only spaces.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="path"/> is <see langword="null"/>.</exception>
		Task<IPackageDefinition> GetPackageDefinitionAsync(PythonVersion version, string path);

		/// <summary>
		/// Asynchronously queues a package to be updated in the cache.
		/// </summary>
		/// <param name="version">The Python version for which to return a package definition.</param>
		/// <param name="path">The path to the package.</param>
		/// <param name="isRootPath">Indicates if <paramref name="path"/> is a root search path.</param>
		/// <param name="recurse">Indicates if the packages should be searched recursively.</param>
		/// <returns>An awaitable Task.</returns>
		/// <exception cref="ArgumentException"><paramref name="path"/> is empty or contains only spaces.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="path"/> is <see langword="null"/>.</exception>
		Task QueuePackageCacheUpdateAsync(PythonVersion version, string path, bool isRootPath, bool recurse);

	}

}
