#pragma warning disable 1591

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {

	#region TupleExpression

	/// <summary>Defines a tuple expression.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class TupleExpression : Expression {

		private System.Collections.Generic.IList<Expression> itemsValue;
		/// <summary>ID: 14054.</summary>
		public override int Id { get { return PythonAstNodeId.TupleExpression; } }

		/// <summary>Gets the collection of expression list.</summary>
		public System.Collections.Generic.IList<Expression> Items {
			get {
				if (this.itemsValue == null) this.itemsValue = new System.Collections.Generic.List<Expression>();
				return this.itemsValue;
			}
		}

		/// <summary>Gets if there are any expression list.</summary>
		public bool HasItems {
			get {
				if (this.itemsValue != null && this.itemsValue.Count > 0) return true;
				return false;
			}
		}

		/// <summary>Gets an enumerator for child nodes.</summary>
		/// <returns>An enumerator for child nodes, or null if there are none.</returns>
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {

			// Yield base class nodes
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;

			if (this.itemsValue != null) {
				foreach (var child in this.itemsValue) if (child != null) yield return child;
			}
		}

	}
	#endregion

}

#pragma warning restore 1591
