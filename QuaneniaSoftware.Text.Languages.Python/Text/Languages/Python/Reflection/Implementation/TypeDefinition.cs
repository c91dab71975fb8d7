namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation
{

	using QuaneniaSoftware.Text.Languages.Python.Implementation;
	using System.Text;

	/// <summary>
	/// Provides an implementation for a type definition.
	/// </summary>
	internal class TypeDefinition : TypeReference, ITypeDefinition
	{

		/// <summary>
		/// These fields are left null when unset. The public getters substitute shared empty
		/// collections, so callers never see null collections.
		/// </summary>
		internal ITypeReferenceCollection baseTypes;
		internal string docstring;
		internal IFieldDefinitionCollection fields;
		internal IFunctionDefinitionCollection methods;
		internal ITypeDefinitionCollection nestedTypes;

		/// <summary>
		/// Gets the collection of base types.
		/// </summary>
		/// <value>The collection of base types.</value>
		public ITypeReferenceCollection BaseTypes
		{
			get
			{
				if (this.baseTypes == null)
					return TypeReferenceCollection.Empty;
				return this.baseTypes;
			}
		}

		/// <summary>
		/// Gets the type's docstring.
		/// </summary>
		public string Docstring
		{
			get
			{
				return this.docstring;
			}
		}

		/// <summary>
		/// Gets the collection of fields belonging to this type.
		/// </summary>
		/// <value>The collection of fields belonging to this type.</value>
		public IFieldDefinitionCollection Fields
		{
			get
			{
				if (this.fields == null)
					return FieldDefinitionCollection.Empty;
				return this.fields;
			}
		}

		/// <summary>
		/// Gets whether the element is public.
		/// </summary>
		/// <value>Whether the element is public.</value>
		/// <remarks>Elements that begin with an underscore are considered not public.</remarks>
		public bool IsPublic
		{
			get
			{
				// Visibility is decided only by the name, so renaming a type can change whether it
				// is public.
				return PythonHelper.IsPublic(this.name);
			}
		}

		/// <summary>
		/// Gets the collection of methods belonging to this element.
		/// </summary>
		/// <value>The collection of methods belonging to this element.</value>
		public virtual IFunctionDefinitionCollection Methods
		{
			get
			{
				if (this.methods == null)
					return FunctionDefinitionCollection.Empty;
				return this.methods;
			}
		}

		/// <summary>
		/// Gets the collection of nested types belonging to this type.
		/// </summary>
		/// <value>The collection of nested types belonging to this type.</value>
		public ITypeDefinitionCollection NestedTypes
		{
			get
			{
				if (this.nestedTypes == null)
					return TypeDefinitionCollection.Empty;
				return this.nestedTypes;
			}
		}

		/// <summary>
		/// Returns the fully qualified type name of this instance.
		/// </summary>
		/// <returns>The fully qualified type name of this instance.</returns>
		public override string ToString()
		{
			// The result looks like "TypeDefinition[Name=str, 3 Fields, 40 Methods]", where a
			// count is left out when it is zero.
			StringBuilder toStringResult = new StringBuilder();

			toStringResult.Append("TypeDefinition[Name=");
			toStringResult.Append(this.Name);

			if (this.NestedTypes.Count > 0)
			{
				toStringResult.Append(", ");
				toStringResult.Append(this.NestedTypes.Count);
				toStringResult.Append(" Nested Types");
			}

			if (this.Fields.Count > 0)
			{
				toStringResult.Append(", ");
				toStringResult.Append(this.Fields.Count);
				toStringResult.Append(" Fields");
			}

			// Reading Methods through the virtual property triggers lazy method loading in derived
			// types.
			if (this.Methods.Count > 0)
			{
				toStringResult.Append(", ");
				toStringResult.Append(this.Methods.Count);
				toStringResult.Append(" Methods");
			}

			toStringResult.Append("]");
			return toStringResult.ToString();
		}

	}

}
