#pragma warning disable 1591

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {

	#region UnaryOperatorExpression

	/// <summary>Defines an unary operator expression.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class UnaryOperatorExpression : Expression {

		private Expression childExpressionValue;
		private OperatorKind operatorValue;
		/// <summary>ID: 14055.</summary>
		public override int Id { get { return PythonAstNodeId.UnaryOperatorExpression; } }

		/// <summary>Gets or sets the child expression.</summary>
		public Expression ChildExpression {
			get { return this.childExpressionValue; }
			set { this.childExpressionValue = value; }
		}

		/// <summary>Gets or sets the unary operator kind.</summary>
		public OperatorKind Operator {
			get { return this.operatorValue; }
			set { this.operatorValue = value; }
		}

		/// <summary>Gets an enumerator for child nodes.</summary>
		/// <returns>An enumerator for child nodes, or null if there are none.</returns>
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {

			// Yield base class nodes
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;

			if (this.childExpressionValue != null) yield return this.childExpressionValue;
		}

	}
	#endregion

}

#pragma warning restore 1591
