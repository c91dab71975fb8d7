namespace QuaneniaSoftware.Text.Languages.Python.Reflection {
	using QuaneniaSoftware.Text;
	using System.CodeDom.Compiler;

	/// <summary>
	/// Defines a programmable function.
	/// </summary>
	public interface IFunctionDefinition : IReflectionDefinition {

		/// <summary>
		/// Gets information about the module declaring the function.
		/// </summary>
		IModuleReference DeclaringModule { get; }

		/// <summary>
		/// Gets information about the type declaring the function.
		/// </summary>
		ITypeDefinition DeclaringType { get; }

		/// <summary>
		/// Gets the docstring.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Docstring")]
		string Docstring { get; }

		/// <summary>
		/// Gets a value indicating whether the function is a class method.
		/// </summary>
		bool IsClassMethod { get; }

		/// <summary>
		/// Gets a value indicating whether the function is a method.
		/// </summary>
		bool IsMethod { get; }

		/// <summary>
		/// Gets a value indicating whether the function is public.
		/// </summary>
		bool IsPublic { get; }

		/// <summary>
		/// Gets a value indicating whether the function is a static method.
		/// </summary>
		bool IsStaticMethod { get; }

		/// <summary>
		/// Gets a list of parameters for the function.
		/// </summary>
		IParameterDefinitionCollection Parameters { get; }

		/// <summary>
		/// Gets information about the function's return type.
		/// </summary>
		ITypeDefinition ReturnType { get; }

		/// <summary>
		/// Gets the text range of the return type expression within the compilation unit to which this reflection object was resolved.
		/// </summary>
		TextRange ReturnTypeExpressionTextRange { get; }

	}

}
