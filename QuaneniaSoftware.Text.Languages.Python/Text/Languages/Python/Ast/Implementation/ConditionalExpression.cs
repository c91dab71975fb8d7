using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class ConditionalExpression : Expression {
		private Expression conditionExpressionValue;
		private Expression falseExpressionValue;
		private Expression trueExpressionValue;
		public override int Id { get { return PythonAstNodeId.ConditionalExpression; } }
		public Expression ConditionExpression {
			get { return conditionExpressionValue; }
			set { conditionExpressionValue = value; }
		}
	
		public Expression FalseExpression {
			get { return falseExpressionValue; }
			set { falseExpressionValue = value; }
		}
	
		public Expression TrueExpression {
			get { return trueExpressionValue; }
			set { trueExpressionValue = value; }
		}
	
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (conditionExpressionValue != null)
				yield return conditionExpressionValue;
			if (trueExpressionValue != null)
				yield return trueExpressionValue;
			if (falseExpressionValue != null)
				yield return falseExpressionValue;
		}
	}
}
