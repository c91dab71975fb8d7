/*
 * Syntax-tree node for a print statement with two optional expressions, a target and an output,
 * each held in a plain settable field. Tree walks reach them through the child enumerator, which
 * starts with the base Statement children.
 */
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;

#pragma warning disable 1591

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {

	/// <summary>Represents a print statement.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class PrintStatement : Statement {

		#region Id

		public override int Id {
			get {
				return QuaneniaSoftware.Text.Languages.Python.Ast.Implementation.PythonAstNodeId.PrintStatement;
			}
		}

		#endregion

		#region OutputExpression

		private Expression outputExpressionValue;

		/// <summary>Gets or sets the OutputExpression.</summary>
		public Expression OutputExpression {
			get { return outputExpressionValue; }
			set { outputExpressionValue = value; }
		}

		#endregion

		#region TargetExpression

		private Expression targetExpressionValue;

		/// <summary>Gets or sets the TargetExpression.</summary>
		public Expression TargetExpression {
			get { return targetExpressionValue; }
			set { targetExpressionValue = value; }
		}

		#endregion

		#region GetChildrenEnumerator

		/// <summary>
		/// The target is yielded before the output, whatever order the properties were set in.
		/// Either may be null and is then left out, so a node with neither yields only the base
		/// children.
		/// </summary>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (targetExpressionValue != null) yield return targetExpressionValue;
			if (outputExpressionValue != null) yield return outputExpressionValue;
		}

		#endregion

	}
}

#pragma warning restore 1591
