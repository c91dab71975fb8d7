using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class ComprehensionClauseBase : QuaneniaSoftware.Text.Parsing.Implementation.AstNodeBase {
		private ComprehensionClauseBase nextClauseValue;
		public override int Id { get { return PythonAstNodeId.ComprehensionClauseBase; } }
		public ComprehensionClauseBase NextClause {
			get { return nextClauseValue; }
			set { nextClauseValue = value; }
		}
	
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (nextClauseValue != null)
				yield return nextClauseValue;
		}
	}
}
