using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class Decorator : QuaneniaSoftware.Text.Parsing.Implementation.AstNodeBase {
		private System.Collections.Generic.IList<Argument> argumentsValue;
		private SimpleName nameValue;
		public override int Id { get { return PythonAstNodeId.Decorator; } }
		public System.Collections.Generic.IList<Argument> Arguments {
			get {
				if (argumentsValue == null)
					argumentsValue = new System.Collections.Generic.List<Argument>();
				return argumentsValue;
			}
		}
	
		public bool HasArguments {
			get {
				if (argumentsValue != null)
					if (argumentsValue.Count > 0)
						return true;
				return false;
			}
		}
	
		public SimpleName Name {
			get { return nameValue; }
			set { nameValue = value; }
		}
	
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (nameValue != null)
				yield return nameValue;
			if (argumentsValue != null)
				foreach (QuaneniaSoftware.Text.Parsing.IAstNode item in argumentsValue) 
					if (item != null)
						yield return item;
		}
	}
}
