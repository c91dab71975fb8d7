using System;
using QuaneniaSoftware.Text.Languages.Python.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Reflection;

namespace QuaneniaSoftware.Text.Languages.Python.Resolution.Implementation {

	/// <summary>
	/// Represents the resolution of a variable name for an expression
	/// </summary>
	internal class VariableResolverResult : ResolverResultBase, IVariableResolverResult {

		private string name;
		private ITypeDefinition type;
		private bool typeIsInstance;

		/// <summary>
		/// Initializes a new instance of the <see cref="VariableResolverResult"/> class.
		/// </summary>
		/// <param name="variable">The <see cref="IVariableDefinition"/> of the variable.</param>
		/// <param name="name">An alternate name for the variable instance.</param>
		/// <param name="typeDef">The <see cref="ITypeDefinition"/> representing the value of the variable.</param>
		/// <param name="typeIsInstance">Whether the instance of the type is being returned.</param>
		/// <remarks>This constructor is used primarily when an <see cref="Expression"/> references a variable by name.</remarks>
		public VariableResolverResult(IVariableDefinition variable, string name, ITypeDefinition typeDef, bool typeIsInstance) {
			// Only variable is required. typeDef may be null, since ResolverData passes
			// variable.Type, which can itself be null.
			if (variable == null) throw new ArgumentNullException("variable");
			this.Variable = variable;
			// A null name falls back to the variable's own name, which allows ResolverData to pass
			// a raw alias that may be null.
			this.name = name ?? variable.Name;
			this.type = typeDef;
			this.typeIsInstance = typeIsInstance;
		}

		/// <summary>
		/// Clones the result using an alternate name.
		/// </summary>
		/// <returns>A clone of the instance.</returns>
		public override IResolverResult Clone(string alias) {
			// The clone shares the same IVariableDefinition and type instances as this result.
			return new VariableResolverResult(this.Variable, alias ?? Name, this.Type, this.TypeIsInstance);
		}

		/// <summary>
		/// Gets the kind of resolver result.
		/// </summary>
		public override ResolverResultKind Kind {
			get { return ResolverResultKind.Variable; }
		}

		/// <summary>
		/// Gets the name of the result.
		/// </summary>
		public override string Name {
			get { return name; }
		}

		/// <summary>
		/// Returns a <see cref="string"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="string"/> that represents this instance.
		/// </returns>
		public override string ToString() {
			return "VariableResolverResult[Name=" + Name + "]";
		}

		/// <summary>
		/// Gets the type of the result.
		/// </summary>
		public override ITypeDefinition Type {
			get { return type; }
		}

		/// <summary>
		/// Gets whether the specified type is an instance of the type (vs. representing the type itself).
		/// </summary>
		public override bool TypeIsInstance {
			get { return typeIsInstance; }
		}

		/// <summary>
		/// Gets the <see cref="IVariableDefinition"/> of the result.
		/// </summary>
		public IVariableDefinition Variable { get; private set; }

	}

}
