/*
 * Syntax-tree node for an expression in parentheses: it wraps a single inner Expression and
 * exposes it as a child after the base Expression children.
 */
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;

#pragma warning disable 1591

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {

	/// <summary>Represents a parenthesized expression.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class ParenthesizedExpression : Expression {

		#region Id

		public override int Id {
			get {
				return QuaneniaSoftware.Text.Languages.Python.Ast.Implementation.PythonAstNodeId.ParenthesizedExpression;
			}
		}

		#endregion

		#region ChildExpression

		/// <summary>
		/// Can be left or set to null; nothing in this class checks it.
		/// </summary>
		private Expression childExpressionValue;

		/// <summary>Gets or sets the ChildExpression.</summary>
		public Expression ChildExpression {
			get { return childExpressionValue; }
			set { childExpressionValue = value; }
		}

		#endregion

		#region GetChildrenEnumerator

		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			// When no inner expression is set, the node adds nothing of its own, so its children
			// are exactly the base children.
			if (childExpressionValue != null) yield return childExpressionValue;
		}

		#endregion

	}
}

#pragma warning restore 1591
