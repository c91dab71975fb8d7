using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class CompilationUnit : QuaneniaSoftware.Text.Parsing.Implementation.AstNodeBase {
		private System.Collections.Generic.IList<Statement> statementsValue;
		public override int Id { get { return PythonAstNodeId.CompilationUnit; } }
		public System.Collections.Generic.IList<Statement> Statements {
			get {
				if (statementsValue == null)
					statementsValue = new System.Collections.Generic.List<Statement>();
				return statementsValue;
			}
		}
	
		public bool HasStatements {
			get {
				if (statementsValue != null)
					if (statementsValue.Count > 0)
						return true;
				return false;
			}
		}
	
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (statementsValue != null)
				foreach (QuaneniaSoftware.Text.Parsing.IAstNode item in statementsValue) 
					if (item != null)
						yield return item;
		}
	}
}
