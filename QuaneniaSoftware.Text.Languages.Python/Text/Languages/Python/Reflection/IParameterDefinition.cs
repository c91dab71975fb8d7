namespace QuaneniaSoftware.Text.Languages.Python.Reflection {
	using System;
	using QuaneniaSoftware.Text;
	using System.CodeDom.Compiler;

	/// <summary>
	/// Defines a function parameter.
	/// </summary>
	public interface IParameterDefinition : IReflectionDefinition {

		/// <summary>
		/// Gets a value indicating whether the parameter is a dictionary.
		/// </summary>
		bool IsDictionary { get; }

		/// <summary>
		/// Gets a value indicating whether the parameter is optional.
		/// </summary>
		bool IsOptional { get; }

		/// <summary>
		/// Gets a value indicating whether the parameter is an intrinsic tuple.
		/// </summary>
		bool IsTuple { get; }

		/// <summary>
		/// Gets information about the parameter's expected type.
		/// </summary>
		ITypeDefinition Type { get; }

		/// <summary>
		/// Gets the text range of the type expression within the compilation unit to which this reflection object was resolved.
		/// </summary>
		TextRange TypeExpressionTextRange { get; }

	}

}
