using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class ComprehensionFor : ComprehensionClauseBase {
		private Expression elementExpressionValue;
		private Expression enumerableExpressionValue;
		public override int Id { get { return PythonAstNodeId.ComprehensionFor; } }
		public Expression ElementExpression {
			get { return elementExpressionValue; }
			set { elementExpressionValue = value; }
		}
	
		public Expression EnumerableExpression {
			get { return enumerableExpressionValue; }
			set { enumerableExpressionValue = value; }
		}
	
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (elementExpressionValue != null)
				yield return elementExpressionValue;
			if (enumerableExpressionValue != null)
				yield return enumerableExpressionValue;
		}
	}
}
