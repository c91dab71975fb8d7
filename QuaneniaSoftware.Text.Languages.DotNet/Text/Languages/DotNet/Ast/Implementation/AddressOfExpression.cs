using System.Collections.Generic;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
	/// <summary>
	/// Represents an AddressOf expression.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2" + ".572.0")]
	public class AddressOfExpression : Expression {

		private Expression childExpressionValue;

		/// <summary>
		/// Gets the unique identifier of the <see cref="IAstNode"/>.
		/// </summary>
		/// <value>The unique identifier of the <see cref="IAstNode"/>.</value>
		public override int Id {
			get { return DotNetAstNodeId.AddressOfExpression; }
		}

		/// <summary>
		/// Gets or sets the child expression.
		/// </summary>
		/// <value>The child expression.</value>
		public Expression ChildExpression {
			get { return childExpressionValue; }
			set { childExpressionValue = value; }
		}

		/// <summary>
		/// Gets an enumerator for the <see cref="IAstNode"/>'s children.
		/// </summary>
		/// <returns>An enumerator for the <see cref="IAstNode"/>'s children.</returns>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) {
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			}
			if (childExpressionValue != null)
				yield return childExpressionValue;
		}
	}
}
