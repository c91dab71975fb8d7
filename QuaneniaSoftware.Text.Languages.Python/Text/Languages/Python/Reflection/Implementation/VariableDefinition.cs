using System;
using System.Linq;
using System.Text;
using QuaneniaSoftware.Text.Languages.Python.Ast;
using QuaneniaSoftware.Text.Languages.Python.Implementation;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {
	/// <summary>
	/// Represents the definition of a variable.
	/// </summary>
	internal class VariableDefinition : IVariableDefinition {
		/// <summary>
		/// Fields are internal so derived definitions, such as built-ins, assign them directly in
		/// their constructors.
		/// </summary>
		internal IModuleReference declaringModule;
		internal string name;
		internal ITypeDefinition type;
		/// <summary>
		/// Deleted marks a definition that did not come from an expression.
		/// </summary>
		internal TextRange typeExpressionTextRange = TextRange.Deleted;

		/// <summary>
		/// Gets the <see cref="IModuleReference"/> that declared the item.
		/// </summary>
		public IModuleReference DeclaringModule {
			get { return this.declaringModule; }
		}

		/// <summary>
		/// Gets a value indicating whether the definition is a constant.
		/// </summary>
		public virtual bool IsConstant {
			// Derived constant definitions override this to return true.
			get { return false; }
		}

		/// <summary>
		/// Gets a value indicating whether the definition is public.
		/// </summary>
		public bool IsPublic {
			// Public status depends only on the name.
			get { return PythonHelper.IsPublic(this.name); }
		}

		/// <summary>
		/// Gets the name of the item.
		/// </summary>
		public string Name {
			get { return this.name; }
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents this instance.
		/// </returns>
		public override string ToString() {
			var builder = new StringBuilder();
			// For name "x" this gives "VariableDefinition[Name=x]"; a null name appends nothing,
			// giving "VariableDefinition[Name=]".
			builder.Append("VariableDefinition[Name=");
			builder.Append(this.Name);
			builder.Append("]");
			return builder.ToString();
		}

		/// <summary>
		/// Gets the type of the definition.
		/// </summary>
		public ITypeDefinition Type {
			get { return this.type; }
		}

		/// <summary>
		/// Gets the <see cref="TextRange"/> for the type section of the <see cref="AssignmentStatement"/>.
		/// </summary>
		/// <remarks>
		/// Returns <see cref="TextRange.Deleted"/> when the definition does not originate from an <see cref="Expression"/>.
		/// </remarks>
		public TextRange TypeExpressionTextRange {
			get { return this.typeExpressionTextRange; }
		}
	}
}
