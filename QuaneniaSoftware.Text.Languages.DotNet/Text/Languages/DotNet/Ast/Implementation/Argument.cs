using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {

	/// <summary>
	/// Represents an argument of an invocation, an object creation or a constructor initializer.
	/// </summary>
	public class Argument : Parsing.Implementation.AstNodeBase {

		private Expression expressionValue;
		private string nameValue;

		/// <summary>
		/// Gets the node id.
		/// </summary>
		/// <value>The value of <see cref="DotNetAstNodeId.Argument"/>.</value>
		public override int Id {
			get { return DotNetAstNodeId.Argument; }
		}

		/// <summary>
		/// Gets or sets the expression passed.
		/// </summary>
		/// <value>The expression passed.</value>
		public Expression Expression {
			get { return this.expressionValue; }
			set { this.expressionValue = value; }
		}

		/// <summary>
		/// Gets or sets the parameter name of a named argument.
		/// </summary>
		/// <value>The parameter name, or <c>null</c> for a positional argument.</value>
		public string Name {
			get { return this.nameValue; }
			set { this.nameValue = value; }
		}

		/// <summary>
		/// Returns the child nodes.
		/// </summary>
		/// <returns>An enumerator over the child nodes.</returns>
		protected override IEnumerator<Parsing.IAstNode> GetChildrenEnumerator() {
			IEnumerator<Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) {
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			}
			if (this.expressionValue != null)
				yield return this.expressionValue;
		}
	}
}
