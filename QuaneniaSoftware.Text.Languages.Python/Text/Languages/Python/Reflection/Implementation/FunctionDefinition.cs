using System;
using System.Linq;
using System.Text;
using QuaneniaSoftware.Text.Languages.Python.Ast;
using QuaneniaSoftware.Text.Languages.Python.Implementation;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {
	/// <summary>
	/// Represents a function definition.
	/// </summary>
	internal class FunctionDefinition : IFunctionDefinition {
		internal IModuleReference declaringModule;
		internal ITypeDefinition declaringType;
		internal string docstring;
		/// <summary>
		/// Both method flags default to false.
		/// </summary>
		internal bool isClassMethod;
		internal bool isStaticMethod;
		internal string name;
		internal IParameterDefinitionCollection parameters;
		/// <summary>
		/// Deleted marks a function whose return type did not come from an expression.
		/// </summary>
		internal TextRange returnTypeExpressionTextRange = TextRange.Deleted;
		/// <summary>
		/// Null when no return type could be inferred.
		/// </summary>
		internal ITypeDefinition returnType;

		/// <summary>
		/// Gets the <see cref="IModuleReference"/> that declared the item.
		/// </summary>
		public IModuleReference DeclaringModule {
			get { return this.declaringModule; }
		}

		/// <summary>
		/// Gets the <see cref="ITypeDefinition"/> containing the definition and the definition is a method, otherwise <c>null</c>.
		/// </summary>
		public ITypeDefinition DeclaringType {
			get { return this.declaringType; }
		}

		/// <summary>
		/// Gets the docstring.
		/// </summary>
		public string Docstring {
			get { return docstring; }
		}

		/// <summary>
		/// Gets a value indicating whether the method is a class method.
		/// </summary>
		public bool IsClassMethod {
			get { return this.isClassMethod; }
		}

		/// <summary>
		/// Gets a value indicating whether the definition is a method.
		/// </summary>
		public bool IsMethod {
			// Derived from declaringType: a function counts as a method only when a declaring type
			// is set.
			get { return (this.declaringType != null); }
		}

		/// <summary>
		/// Gets a value indicating whether the item is public.
		/// </summary>
		public bool IsPublic {
			get { return PythonHelper.IsPublic(this.name); }
		}

		/// <summary>
		/// Gets a value indicating whether the item is a static method.
		/// </summary>
		public bool IsStaticMethod {
			get { return this.isStaticMethod; }
		}

		/// <summary>
		/// Gets the name of the item.
		/// </summary>
		public string Name {
			get { return this.name; }
		}

		/// <summary>
		/// Gets the parameters for the definition.
		/// </summary>
		/// <returns>Returns an empty collection if there are no parameters; otherwise, returns an <see cref="IParameterDefinition"/> for each parameter.</returns>
		public IParameterDefinitionCollection Parameters {
			get {
				// A null backing field returns the shared Empty collection, so callers never get
				// null.
				if (this.parameters == null)
					return ParameterDefinitionCollection.Empty;
				return this.parameters;
			}
		}

		/// <summary>
		/// Gets the definition for the return type.
		/// </summary>
		/// <returns>An <see cref="ITypeDefinition"/> for the inferred return type, if a type could be inferred; otherwise, <c>null</c>.</returns>
		public ITypeDefinition ReturnType {
			get { return this.returnType; }
		}

		/// <summary>
		/// Gets the <see cref="TextRange"/> for the return type section of the <see cref="FunctionDefinitionStatement"/>.
		/// </summary>
		/// <remarks>
		/// Returns <see cref="TextRange.Deleted"/> when the definition does not originate from an <see cref="Expression"/>.
		/// </remarks>
		public TextRange ReturnTypeExpressionTextRange {
			get { return this.returnTypeExpressionTextRange; }
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents this instance.
		/// </returns>
		public override string ToString() {
			var builder = new StringBuilder();
			builder.Append("FunctionDefinition[Name=");
			builder.Append(this.Name);

			// A function "f" with 2 parameters gives "FunctionDefinition[Name=f, 2 Parameters]".
			// With none, the count part is left out.
			if (this.Parameters.Count > 0) {
				builder.Append(", ");
				builder.Append(this.Parameters.Count);
				builder.Append(" Parameters");
			}

			builder.Append("]");
			return builder.ToString();
		}
	}
}
