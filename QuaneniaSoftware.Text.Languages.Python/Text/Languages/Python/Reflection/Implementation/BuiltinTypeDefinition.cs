namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation
{

	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Provides an implementation for a built-in type definition.
	/// </summary>
	internal class BuiltinTypeDefinition : TypeDefinition, IVersionedReflectionDefinition
	{

		/// <summary>
		/// Stays null until SetMethods is called; without it the Methods getter returns an empty
		/// collection.
		/// </summary>
		private Lazy<IEnumerable<BuiltinFunctionDefinition>> lazyMethods;

		/// <summary>
		/// Initializes a new instance of the <see cref="BuiltinTypeDefinition"/> class.
		/// </summary>
		public BuiltinTypeDefinition(PythonVersionRange versionRange, string name, ITypeDefinition baseType, string docstring): base()
		{
			this.VersionRange = versionRange;
			this.name = name;
			// Wraps the docstring as a raw triple-quoted string literal, so "abc" is stored as
			// R"""abc""". A null docstring stays null.
			this.docstring = (docstring != null) ? "R\"\"\"" + docstring + "\"\"\"" : null;
			// Every built-in type belongs to the built-in module, whatever the caller passes.
			this.declaringModule = Builtins.Module;
			if (baseType != null)
				this.baseTypes = TypeReferenceCollection.Create(new ITypeReference[] { baseType });
		}

		/// <summary>
		/// Gets the collection of methods belonging to this element.
		/// </summary>
		/// <value>The collection of methods belonging to this element.</value>
		public override IFunctionDefinitionCollection Methods
		{
			get
			{
				// The lazy list is materialized only once, on first access. After that the methods
				// field is set and this block is skipped.
				if ((this.methods == null) && (this.lazyMethods != null))
				{
					this.methods = FunctionDefinitionCollection.Create(this.lazyMethods.Value);
					foreach (var method in this.methods)
					{
						// The cast filters out anything that is not a BuiltinFunctionDefinition,
						// so only built-in methods get this type as their declaring type.
						var builtinMethod = method as BuiltinFunctionDefinition;
						if (builtinMethod != null)
							builtinMethod.declaringType = this;
					}
				}
				// Returns through the base getter so that a null methods field still yields the
				// empty collection.
				return base.Methods;
			}
		}

		/// <summary>
		/// Sets the collection of fields belonging to this element.
		/// </summary>
		/// <param name="fieldDefs">An array of field definitions to add.</param>
		public void SetFields(params BuiltinFieldDefinition[] fieldDefs)
		{
			// A null array leaves any existing fields untouched. An empty array replaces them with
			// an empty collection.
			if (fieldDefs != null)
			{
				this.fields = FieldDefinitionCollection.Create(fieldDefs);
				foreach (var field in fieldDefs)
				{
					// Null entries are still passed to the collection; they just get no declaring
					// type.
					if (field != null)
						field.declaringType = this;
				}
			}
		}

		/// <summary>
		/// Sets the collection of methods belonging to this element.
		/// </summary>
		/// <param name="lazyMethodDefs">A lazy-initialzed list of built-in function definitions to add.</param>
		public void SetMethods(Lazy<IEnumerable<BuiltinFunctionDefinition>> lazyMethodDefs)
		{
			// Replacing the lazy source after Methods has been read has no effect, because the
			// methods field is already set.
			this.lazyMethods = lazyMethodDefs;
		}

		/// <summary>
		/// Gets a <see cref="PythonVersionRange"/> identifying the Python versions supported by this type definition.
		/// </summary>
		public PythonVersionRange VersionRange
		{
			get;
			private set;
		}

	}

}
