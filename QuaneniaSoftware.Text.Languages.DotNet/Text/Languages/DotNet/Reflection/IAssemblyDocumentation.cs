using System;
using System.Threading.Tasks;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for the XML documentation of an assembly.
	/// </summary>
	public interface IAssemblyDocumentation {

		/// <summary>
		/// Gets the documentation async.
		/// </summary>
		Task<IDocumentationProvider> GetDocumentationAsync(ITypeDefinition typeDef);

		/// <summary>
		/// Gets the documentation async.
		/// </summary>
		Task<IDocumentationProvider> GetDocumentationAsync(ITypeMemberDefinition typeMemberDef);

	}
}
