#pragma warning disable 1591

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {

	#region SubscriptionExpression

	/// <summary>Defines a subscription expression.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class SubscriptionExpression : Expression {

		private Expression indexExpressionValue;
		private Expression targetExpressionValue;
		/// <summary>ID: 14051.</summary>
		public override int Id { get { return PythonAstNodeId.SubscriptionExpression; } }

		/// <summary>Gets or sets the index expression.</summary>
		public Expression IndexExpression {
			get { return this.indexExpressionValue; }
			set { this.indexExpressionValue = value; }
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

			if (this.targetExpressionValue != null) yield return this.targetExpressionValue;
			if (this.indexExpressionValue != null) yield return this.indexExpressionValue;
		}

	}
	#endregion

}

#pragma warning restore 1591
