/*
 * Syntax-tree node for a return statement with one optional expression, which becomes its only own
 * child after the base Statement children.
 */
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;

#pragma warning disable 1591

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {

	/// <summary>Represents a return statement.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class ReturnStatement : Statement {

		#region Id

		public override int Id {
			get {
				return QuaneniaSoftware.Text.Languages.Python.Ast.Implementation.PythonAstNodeId.ReturnStatement;
			}
		}

		#endregion

		#region Expression

		/// <summary>
		/// Null when no expression is set; the enumerator then yields only the base children.
		/// </summary>
		private Expression expressionValue;

		/// <summary>Gets or sets the Expression.</summary>
		public Expression Expression {
			get { return expressionValue; }
			set { expressionValue = value; }
		}

		#endregion

		#region GetChildrenEnumerator

		/// <summary>
		/// The base children are passed through first, so anything Statement contributes stays
		/// ahead of the returned expression.
		/// </summary>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (expressionValue != null) yield return expressionValue;
		}

		#endregion

	}
}

#pragma warning restore 1591
