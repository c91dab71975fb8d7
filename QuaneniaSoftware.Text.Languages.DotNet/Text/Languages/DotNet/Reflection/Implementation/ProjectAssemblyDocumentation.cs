using System;
using System.Threading.Tasks;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	
	/// <summary>
	/// Represents a class that provides access to documentation comments for a project source code assembly.
	/// </summary>
	internal class ProjectAssemblyDocumentation : IAssemblyDocumentation {

		/// <summary>
		/// Returns the documentation comment for a type definition.
		/// </summary>
		/// <param name="typeDef">The type definition.</param>
		/// <returns>The documentation comment for a type definition.</returns>
		public async Task<IDocumentationProvider> GetDocumentationAsync(ITypeDefinition typeDef) {
			if (typeDef == null)
				throw new ArgumentNullException("typeDef");

			string documentationComment = typeDef.DocumentationComment;
			// An empty or null comment gives a null provider instead of an empty one.
			if (!string.IsNullOrEmpty(documentationComment)) {
				return await Task.FromResult(new DocumentationProvider(documentationComment));
			}

			return await Task.FromResult<IDocumentationProvider>(null);
		}

		/// <summary>
		/// Returns the documentation comment for a type member definition.
		/// </summary>
		/// <param name="typeMemberDef">The type member definition.</param>
		/// <returns>The documentation comment for a type member definition.</returns>
		public async Task<IDocumentationProvider> GetDocumentationAsync(ITypeMemberDefinition typeMemberDef) {
			if (typeMemberDef == null)
				throw new ArgumentNullException("typeMemberDef");

			string documentationComment = typeMemberDef.DocumentationComment;
			if (!string.IsNullOrEmpty(documentationComment)) {
				return await Task.FromResult(new DocumentationProvider(documentationComment));
			}

			return await Task.FromResult<IDocumentationProvider>(null);
		}

	}

}
