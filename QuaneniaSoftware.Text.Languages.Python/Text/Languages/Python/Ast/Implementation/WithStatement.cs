#pragma warning disable 1591

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {

	#region WithStatement

	/// <summary>Defines a with statement.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class WithStatement : Statement {

		private Statement childStatementValue;
		private Expression contextExpressionValue;
		private Expression targetExpressionValue;
		/// <summary>ID: 14057.</summary>
		public override int Id { get { return PythonAstNodeId.WithStatement; } }

		/// <summary>Gets or sets the child Statement.</summary>
		public Statement ChildStatement {
			get { return this.childStatementValue; }
			set { this.childStatementValue = value; }
		}

		/// <summary>Gets or sets the context expression.</summary>
		public Expression ContextExpression {
			get { return this.contextExpressionValue; }
			set { this.contextExpressionValue = value; }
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

			if (this.contextExpressionValue != null) yield return this.contextExpressionValue;
			if (this.targetExpressionValue != null) yield return this.targetExpressionValue;
			if (this.childStatementValue != null) yield return this.childStatementValue;
		}

	}
	#endregion

}

#pragma warning restore 1591
