#pragma warning disable 1591

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {

	#region WhileStatement

	/// <summary>Defines a while statement.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class WhileStatement : Statement {

		private Expression conditionExpressionValue;
		private Statement elseStatementValue;
		private Statement loopStatementValue;
		/// <summary>ID: 14056.</summary>
		public override int Id { get { return PythonAstNodeId.WhileStatement; } }

		/// <summary>Gets or sets the condition expression.</summary>
		public Expression ConditionExpression {
			get { return this.conditionExpressionValue; }
			set { this.conditionExpressionValue = value; }
		}

		/// <summary>Gets or sets the else Statement.</summary>
		public Statement ElseStatement {
			get { return this.elseStatementValue; }
			set { this.elseStatementValue = value; }
		}

		/// <summary>Gets or sets the loop Statement.</summary>
		public Statement LoopStatement {
			get { return this.loopStatementValue; }
			set { this.loopStatementValue = value; }
		}

		/// <summary>Gets an enumerator for child nodes.</summary>
		/// <returns>An enumerator for child nodes, or null if there are none.</returns>
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {

			// Yield base class nodes
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;

			if (this.conditionExpressionValue != null) yield return this.conditionExpressionValue;
			if (this.loopStatementValue != null) yield return this.loopStatementValue;
			if (this.elseStatementValue != null) yield return this.elseStatementValue;
		}

	}
	#endregion

}

#pragma warning restore 1591
