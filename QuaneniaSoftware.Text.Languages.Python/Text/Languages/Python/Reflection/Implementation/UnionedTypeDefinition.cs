using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {

	/// <summary>
	/// Represents a \Ktype definition\x that aggregates one or more other type definitions.
	/// </summary>
	/// <remarks>
	/// <para>
	/// In cases where multiple assignments are made for a variable across multiple code paths,
	/// only one type can be associated with a variable as its "current" type.  That type is
	/// represented by this class if the variable is assigned types across multiple execution
	/// paths.  These types are aggregated into this class.
	/// </para>
	/// </remarks>
	internal class UnionedTypeDefinition : ITypeDefinition {

		/// <summary>
		/// Each member view below is built on first access and cached, so later changes to the
		/// unioned types are not reflected.
		/// </summary>
		private ITypeReferenceCollection baseTypes;
		private ITypeDefinitionCollection unionedTypes;
		private IFieldDefinitionCollection fields;
		private IFunctionDefinitionCollection methods;
		private String name;
		private ITypeDefinitionCollection nestedTypes;

		/// <summary>
		/// Initializes a new instance of the <see cref="UnionedTypeDefinition"/> class.
		/// </summary>
		/// <param name="unionedTypes">The unioned types.</param>
		/// <exception cref="ArgumentNullException"><paramref name="unionedTypes"/> is <see langword="null"/>.</exception>
		public UnionedTypeDefinition(ITypeDefinitionCollection unionedTypes) {
			if (unionedTypes == null) 
				throw new ArgumentNullException("unionedTypes");
			// The collection is kept by reference; its items may be null and are skipped wherever
			// they are read.
			this.unionedTypes = unionedTypes;
		}

		/// <summary>
		/// Gets a collection of base types for the type definition.
		/// </summary>
		/// <value>A collection of base types for the type definition.</value>
		public ITypeReferenceCollection BaseTypes {
			get {
				if (this.baseTypes == null) {
					var dict = new Dictionary<String, ITypeReference>();

					// Iterate through all unioned types
					foreach (var unionedType in this.unionedTypes) {
						if ((unionedType != null) && (unionedType.BaseTypes.Count > 0)) {
							foreach (var item in unionedType.BaseTypes) {
								if ((item != null) && (!String.IsNullOrEmpty(item.Name))) {
									// When names clash the first unioned type wins, e.g. unioning
									// A and B that both derive from "object" keeps A's reference.
									if (!dict.ContainsKey(item.Name))
										dict[item.Name] = item;
								}
							}
						}
					}

					this.baseTypes = TypeReferenceCollection.Create(dict.Values);
				}
				return this.baseTypes;
			}
		}

		/// <summary>
		/// Gets a reference to the module where the type was declared.
		/// </summary>
		/// <value>A reference to the module where the type was declared.</value>
		public IModuleReference DeclaringModule {
			// A union has no single declaring module or docstring, so both are always null.
			get { return null; }
		}

		/// <summary>
		/// Gets the docstring.
		/// </summary>
		/// <value>The docstring.</value>
		public String Docstring {
			get { return null; }
		}

		/// <summary>
		/// Gets the collection of fields.
		/// </summary>
		/// <value>The collection of fields.</value>
		public IFieldDefinitionCollection Fields {
			get {
				if (this.fields == null) {
					var dict = new Dictionary<String, IFieldDefinition>();

					// Iterate through all unioned types
					foreach (var unionedType in this.unionedTypes) {
						if ((unionedType != null) && (unionedType.Fields.Count > 0)) {
							foreach (var item in unionedType.Fields) {
								if ((item != null) && (!String.IsNullOrEmpty(item.Name))) {
									// First type in union order wins for a shared field name;
									// entries with null or empty names are dropped.
									if (!dict.ContainsKey(item.Name))
										dict[item.Name] = item;
								}
							}
						}
					}

					this.fields = FieldDefinitionCollection.Create(dict.Values);
				}
				return this.fields;
			}
		}

		/// <summary>
		/// Gets a value indicating if the type definition is public.
		/// </summary>
		/// <value>A value indicating if the type definition is public.</value>
		public Boolean IsPublic {
			get { return true; }
		}

		/// <summary>
		/// Gets the collection of methods.
		/// </summary>
		/// <value>The collection of methods.</value>
		public virtual IFunctionDefinitionCollection Methods {
			get {
				if (this.methods == null) {
					var dict = new Dictionary<String, IFunctionDefinition>();

					// Iterate through all unioned types
					foreach (var unionedType in this.unionedTypes) {
						if ((unionedType != null) && (unionedType.Methods.Count > 0)) {
							foreach (var item in unionedType.Methods) {
								if ((item != null) && (!String.IsNullOrEmpty(item.Name))) {
									// A method name defined by several unioned types resolves to
									// the first type's definition.
									if (!dict.ContainsKey(item.Name))
										dict[item.Name] = item;
								}
							}
						}
					}

					this.methods = FunctionDefinitionCollection.Create(dict.Values);
				}
				return this.methods;
			}
		}

		/// <summary>
		/// Gets the name.
		/// </summary>
		/// <value>The name.</value>
		public String Name {
			get {
				// Joins member names with ", ", e.g. "int, str"; null members are skipped and an
				// empty union gives "".
				if (this.name == null) {
					var sb = new System.Text.StringBuilder();
					foreach (var unionedType in this.unionedTypes) {
						if (unionedType != null) {
							if (sb.Length > 0) {
								sb.Append(", ");
							}
							sb.Append(unionedType.Name);
						}
					}
					this.name = sb.ToString();
				}
				return this.name;
			}
		}

		/// <summary>
		/// Gets the collection of nested types.
		/// </summary>
		/// <value>The collection of nested types.</value>
		public ITypeDefinitionCollection NestedTypes {
			get {
				if (this.nestedTypes == null) {
					var dict = new Dictionary<String, ITypeDefinition>();

					// Iterate through all unioned types
					foreach (var unionedType in this.unionedTypes) {
						if ((unionedType != null) && (unionedType.NestedTypes.Count > 0)) {
							foreach (var item in unionedType.NestedTypes) {
								if ((item != null) && (!String.IsNullOrEmpty(item.Name))) {
									// As with the other members, the first nested type of a given
									// name is kept.
									if (!dict.ContainsKey(item.Name))
										dict[item.Name] = item;
								}
							}
						}
					}

					this.nestedTypes = TypeDefinitionCollection.Create(dict.Values);
				}
				return this.nestedTypes;
			}
		}

		/// <summary>
		/// Returns a <see cref="String"/> that represents the current <see cref="Object"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="String"/> that represents the current <see cref="Object"/>.
		/// </returns>
		public override String ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("UnionedTypeDefinition[Name=");
			sb.Append(this.Name);
			sb.Append(", ");
			// Counts every entry in the collection, null ones included, so it can exceed the
			// number of names shown.
			sb.Append(this.unionedTypes.Count);
			sb.Append(" Unioned Types]");
			return sb.ToString();
		}

	}

}
