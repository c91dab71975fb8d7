namespace QuaneniaSoftware.Text.Languages.Python.Reflection {
	using System.CodeDom.Compiler;

	/// <summary>
	/// Defines a programmable type reference.
	/// </summary>
	public interface ITypeReference : IReflectionDefinition {

		/// <summary>
		/// Gets a reference to the module which declares the type.
		/// </summary>
		IModuleReference DeclaringModule { get; }

	}

}
