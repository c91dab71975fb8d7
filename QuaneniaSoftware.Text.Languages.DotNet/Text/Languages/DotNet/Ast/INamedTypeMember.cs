using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast {

	/// <summary>
	/// Provides the base requirements for a type member declaration that has a name of its own
	/// (methods, properties, events and enumeration members, unlike fields, whose names are in
	/// their declarators).
	/// </summary>
	public interface INamedTypeMember {

		/// <summary>
		/// Gets the name of the member.
		/// </summary>
		/// <value>The name of the member.</value>
		SimpleName Name { get; }

	}
}
