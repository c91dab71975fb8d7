using System;
using System.Linq;
using System.Text;
using QuaneniaSoftware.Text.Languages.Python.Ast;
using QuaneniaSoftware.Text.Languages.Python.Implementation;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {
	/// <summary>
	/// Represents a field (defined at the class level).
	/// </summary>
	internal class FieldDefinition : IFieldDefinition {
		internal IModuleReference declaringModule;
		/// <summary>
		/// Nothing in this class assigns the declaring type; it stays null unless set elsewhere.
		/// </summary>
		internal ITypeDefinition declaringType;
		/// <summary>
		/// Defaults to false unless a creator sets it.
		/// </summary>
		internal bool isStatic;
		internal string name;
		internal ITypeDefinition type;
		/// <summary>
		/// Deleted marks a field that did not come from an expression.
		/// </summary>
		internal TextRange typeExpressionTextRange = TextRange.Deleted;

		/// <summary>
		/// Gets the <see cref="IModuleReference"/> that declared the item.
		/// </summary>
		public IModuleReference DeclaringModule {
			get { return this.declaringModule; }
		}

		/// <summary>
		/// Gets the parent <see cref="ITypeDefinition"/>.
		/// </summary>
		public ITypeDefinition DeclaringType {
			get { return this.declaringType; }
		}

		/// <summary>
		/// Gets the docstring.
		/// </summary>
		/// <returns>The simplified docstring, which has newlines replaced with spaces.</returns>
		public virtual string Docstring {
			// The base field has no docstring; BuiltinFieldDefinition overrides this.
			get { return null; }
		}

		/// <summary>
		/// Gets a value indicating whether the definition is public.
		/// </summary>
		public bool IsPublic {
			// Public status depends only on the name.
			get { return PythonHelper.IsPublic(this.name); }
		}

		/// <summary>
		/// Gets a value indicating whether the item is static.
		/// </summary>
		public bool IsStatic {
			get { return this.isStatic; }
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
			// For name "x" this gives "FieldDefinition[Name=x]".
			builder.Append("FieldDefinition[Name=");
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
