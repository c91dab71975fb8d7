using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class DictionaryExpression : Expression {
		private System.Collections.Generic.IList<Expression> itemsValue;
		public override int Id { get { return PythonAstNodeId.DictionaryExpression; } }
		public System.Collections.Generic.IList<Expression> Items {
			get {
				if (itemsValue == null)
					itemsValue = new System.Collections.Generic.List<Expression>();
				return itemsValue;
			}
		}
	
		public bool HasItems {
			get {
				if (itemsValue != null)
					if (itemsValue.Count > 0)
						return true;
				return false;
			}
		}
	
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (itemsValue != null)
				foreach (QuaneniaSoftware.Text.Parsing.IAstNode item in itemsValue) 
					if (item != null)
						yield return item;
		}
	}
}
