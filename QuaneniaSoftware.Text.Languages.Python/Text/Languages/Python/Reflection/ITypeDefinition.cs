namespace QuaneniaSoftware.Text.Languages.Python.Reflection {
	using System.Diagnostics.CodeAnalysis;
	using System.CodeDom.Compiler;

	/// <summary>
	/// Defines a programmable type.
	/// </summary>
	public interface ITypeDefinition : ITypeReference {

		/// <summary>
		/// Gets a list of types from which the type is derived at runtime
		/// </summary>
		ITypeReferenceCollection BaseTypes { get; }

		/// <summary>
		/// Gets the docstring.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Docstring")]
		string Docstring { get; }

		/// <summary>
		/// Gets a list of fields declared for the type.
		/// </summary>
		IFieldDefinitionCollection Fields { get; }

		/// <summary>
		/// Gets a value indicating whether the type is public.
		/// </summary>
		bool IsPublic { get; }

		/// <summary>
		/// Gets a list of methods declared for the type.
		/// </summary>
		IFunctionDefinitionCollection Methods { get; }

		/// <summary>
		/// Gets a list of nested types declared for the type.
		/// </summary>
		ITypeDefinitionCollection NestedTypes { get; }

	}

}
