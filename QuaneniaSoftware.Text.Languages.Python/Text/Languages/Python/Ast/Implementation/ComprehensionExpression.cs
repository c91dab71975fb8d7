using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class ComprehensionExpression : Expression {
		private Expression childExpressionValue;
		private ComprehensionClauseBase clauseValue;
		public override int Id { get { return PythonAstNodeId.ComprehensionExpression; } }
		public Expression ChildExpression {
			get { return childExpressionValue; }
			set { childExpressionValue = value; }
		}
	
		public ComprehensionClauseBase Clause {
			get { return clauseValue; }
			set { clauseValue = value; }
		}
	
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (childExpressionValue != null)
				yield return childExpressionValue;
			if (clauseValue != null)
				yield return clauseValue;
		}
	}
}
