#pragma warning disable 1591

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {

	#region SliceItem

	/// <summary>Defines a slice item of a slice expression.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class SliceItem : QuaneniaSoftware.Text.Parsing.Implementation.AstNodeBase {

		private bool hasFirstColonValue;
		private bool hasSecondColonValue;
		private Expression lowerBoundExpressionValue;
		private Expression strideExpressionValue;
		private Expression upperBoundExpressionValue;
		/// <summary>ID: 14047.</summary>
		public override int Id { get { return PythonAstNodeId.SliceItem; } }

		/// <summary>Gets or sets if the slice item has the first colon.</summary>
		public bool HasFirstColon {
			get { return this.hasFirstColonValue; }
			set { this.hasFirstColonValue = value; }
		}

		/// <summary>Gets or sets if the slice item has the second colon.</summary>
		public bool HasSecondColon {
			get { return this.hasSecondColonValue; }
			set { this.hasSecondColonValue = value; }
		}

		/// <summary>Gets or sets the lower bound expression.</summary>
		public Expression LowerBoundExpression {
			get { return this.lowerBoundExpressionValue; }
			set { this.lowerBoundExpressionValue = value; }
		}

		/// <summary>Gets or sets the stride expression.</summary>
		public Expression StrideExpression {
			get { return this.strideExpressionValue; }
			set { this.strideExpressionValue = value; }
		}

		/// <summary>Gets or sets the upper bound expression.</summary>
		public Expression UpperBoundExpression {
			get { return this.upperBoundExpressionValue; }
			set { this.upperBoundExpressionValue = value; }
		}

		/// <summary>Gets an enumerator for child nodes.</summary>
		/// <returns>An enumerator for child nodes, or null if there are none.</returns>
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {

			// Yield base class nodes
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;

			if (this.lowerBoundExpressionValue != null) yield return this.lowerBoundExpressionValue;
			if (this.upperBoundExpressionValue != null) yield return this.upperBoundExpressionValue;
			if (this.strideExpressionValue != null) yield return this.strideExpressionValue;
		}

	}
	#endregion

}

#pragma warning restore 1591
