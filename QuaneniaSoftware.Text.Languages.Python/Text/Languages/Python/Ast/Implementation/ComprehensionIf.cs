using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class ComprehensionIf : ComprehensionClauseBase {
		private Expression conditionExpressionValue;
		public override int Id { get { return PythonAstNodeId.ComprehensionIf; } }
		public Expression ConditionExpression {
			get { return conditionExpressionValue; }
			set { conditionExpressionValue = value; }
		}
	
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (conditionExpressionValue != null)
				yield return conditionExpressionValue;
		}
	}
}
