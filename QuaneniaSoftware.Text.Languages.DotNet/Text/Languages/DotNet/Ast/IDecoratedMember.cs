using System.Collections.Generic;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast {

	/// <summary>
	/// Provides the base requirements for a declaration that can carry attributes, modifiers and a
	/// documentation comment.
	/// </summary>
	public interface IDecoratedMember {

		/// <summary>
		/// Gets the attribute sections of the declaration.
		/// </summary>
		/// <value>The attribute sections.</value>
		IList<AttributeSection> AttributeSections { get; }

		/// <summary>
		/// Gets the documentation comment of the declaration.
		/// </summary>
		/// <value>The documentation comment, or <c>null</c> for none.</value>
		DocumentationComment DocumentationComment { get; }

		/// <summary>
		/// Gets whether the declaration has attribute sections.
		/// </summary>
		/// <value><c>true</c> if there is at least one attribute section; otherwise, <c>false</c>.</value>
		bool HasAttributeSections { get; }

		/// <summary>
		/// Gets the modifiers of the declaration.
		/// </summary>
		/// <value>The modifiers.</value>
		Modifiers Modifiers { get; }

	}
}
