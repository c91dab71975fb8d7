#pragma warning disable 1591

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {

	#region TryStatementExceptClause

	/// <summary>Defines a try statement except clause.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class TryStatementExceptClause : QuaneniaSoftware.Text.Parsing.Implementation.AstNodeBase {

		private Expression conditionExpressionValue;
		private Statement statementValue;
		private Expression targetExpressionValue;
		/// <summary>ID: 14053.</summary>
		public override int Id { get { return PythonAstNodeId.TryStatementExceptClause; } }

		/// <summary>Gets or sets the condition expression.</summary>
		public Expression ConditionExpression {
			get { return this.conditionExpressionValue; }
			set { this.conditionExpressionValue = value; }
		}

		/// <summary>Gets or sets the Statement.</summary>
		public Statement Statement {
			get { return this.statementValue; }
			set { this.statementValue = value; }
		}

		/// <summary>Gets or sets the target expression.</summary>
		public Expression TargetExpression {
			get { return this.targetExpressionValue; }
			set { this.targetExpressionValue = value; }
		}

		/// <summary>Gets an enumerator for child nodes.</summary>
		/// <returns>An enumerator for child nodes, or null if there are none.</returns>
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {

			// Yield base class nodes
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;

			if (this.conditionExpressionValue != null) yield return this.conditionExpressionValue;
			if (this.targetExpressionValue != null) yield return this.targetExpressionValue;
			if (this.statementValue != null) yield return this.statementValue;
		}

	}
	#endregion

}

#pragma warning restore 1591
