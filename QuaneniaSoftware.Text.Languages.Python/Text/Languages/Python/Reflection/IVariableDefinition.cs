namespace QuaneniaSoftware.Text.Languages.Python.Reflection {
	using System;
	using QuaneniaSoftware.Text;
	using System.CodeDom.Compiler;

	/// <summary>
	/// Defines a programmable variable.
	/// </summary>
	public interface IVariableDefinition : IReflectionDefinition {

		/// <summary>
		/// Gets information about the module declaring the variable.
		/// </summary>
		IModuleReference DeclaringModule { get; }

		/// <summary>
		/// Gets a value indicating whether the variable is a constant, as determined by naming convention.
		/// </summary>
		bool IsConstant { get; }

		/// <summary>
		/// Gets a value indicating whether the variable is public.
		/// </summary>
		bool IsPublic { get; }

		/// <summary>
		/// Gets information about the variable's type.
		/// </summary>
		ITypeDefinition Type { get; }

		/// <summary>
		/// Gets the text range of the type expression within the compilation unit to which this reflection object was resolved.
		/// </summary>
		TextRange TypeExpressionTextRange { get; }

	}

}
