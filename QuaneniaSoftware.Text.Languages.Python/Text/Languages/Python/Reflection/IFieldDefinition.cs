namespace QuaneniaSoftware.Text.Languages.Python.Reflection {
	using System;
	using QuaneniaSoftware.Text;
	using System.CodeDom.Compiler;

	/// <summary>
	/// Defines a programmable field.
	/// </summary>
	public interface IFieldDefinition : IReflectionDefinition {

		/// <summary>
		/// Gets information about the module declaring the field.
		/// </summary>
		IModuleReference DeclaringModule { get; }

		/// <summary>
		/// Gets information about the type declaring the field.
		/// </summary>
		ITypeDefinition DeclaringType { get; }

		/// <summary>
		/// Gets the docstring.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Docstring")]
		string Docstring { get; }

		/// <summary>
		/// Gets a value indicating whether the field is public.
		/// </summary>
		bool IsPublic { get; }

		/// <summary>
		/// Gets a value indicating whether the field is static.
		/// </summary>
		bool IsStatic { get; }

		/// <summary>
		/// Gets information about the field's type.
		/// </summary>
		ITypeDefinition Type { get; }

		/// <summary>
		/// Gets the text range of the type expression within the compilation unit to which this reflection object was resolved.
		/// </summary>
		TextRange TypeExpressionTextRange { get; }

	}

}
