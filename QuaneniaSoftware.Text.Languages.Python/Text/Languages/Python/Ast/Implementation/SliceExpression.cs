#pragma warning disable 1591

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {

	#region SliceExpression

	/// <summary>Defines a Slice expression.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class SliceExpression : Expression {

		private System.Collections.Generic.IList<SliceItem> itemsValue;
		private Expression targetExpressionValue;
		/// <summary>ID: 14046.</summary>
		public override int Id { get { return PythonAstNodeId.SliceExpression; } }

		/// <summary>Gets the collection of slice item list.</summary>
		public System.Collections.Generic.IList<SliceItem> Items {
			get {
				if (this.itemsValue == null) this.itemsValue = new System.Collections.Generic.List<SliceItem>();
				return this.itemsValue;
			}
		}

		/// <summary>Gets if there are any slice item list.</summary>
		public bool HasItems {
			get {
				if (this.itemsValue != null && this.itemsValue.Count > 0) return true;
				return false;
			}
		}

		/// <summary>Gets or sets the slice target expression.</summary>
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
			if (this.itemsValue != null) {
				foreach (var child in this.itemsValue) if (child != null) yield return child;
			}
		}

	}
	#endregion

}

#pragma warning restore 1591
