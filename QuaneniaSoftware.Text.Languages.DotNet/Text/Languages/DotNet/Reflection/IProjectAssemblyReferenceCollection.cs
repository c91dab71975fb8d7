using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for the assembly references of a project assembly.
	/// </summary>
	public interface IProjectAssemblyReferenceCollection : IList<IProjectAssemblyReference> {

		/// <summary>
		/// Gets the item with the specified key.
		/// </summary>
		IProjectAssemblyReference this[IAssemblyName assemblyName] { get; }

		/// <summary>
		/// Gets the item with the specified key.
		/// </summary>
		IProjectAssemblyReference this[string fullName] { get; }

		/// <summary>
		/// Returns the result of the add operation.
		/// </summary>
		IProjectAssemblyReference Add(IAssembly assembly);

		/// <summary>
		/// Returns the result of the add async operation.
		/// </summary>
		Task<IProjectAssemblyReference> AddAsync(System.Reflection.Assembly assembly);

		/// <summary>
		/// Returns the result of the add async operation.
		/// </summary>
		Task<IProjectAssemblyReference> AddAsync(System.Reflection.Assembly assembly, IAssemblyName assemblyName);

		/// <summary>
		/// Returns the result of the add async operation.
		/// </summary>
		Task<IProjectAssemblyReference> AddAsync(string fullName);

		/// <summary>
		/// Returns the result of the add ms cor lib async operation.
		/// </summary>
		Task<IProjectAssemblyReference> AddMsCorLibAsync();

	}
}
