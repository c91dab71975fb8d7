using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class ExecuteStatement : Statement {
		private Expression codeExpressionValue;
		private Expression globalsExpressionValue;
		private Expression localsExpressionValue;
		public override int Id { get { return PythonAstNodeId.ExecuteStatement; } }
		public Expression CodeExpression {
			get { return codeExpressionValue; }
			set { codeExpressionValue = value; }
		}
	
		public Expression GlobalsExpression {
			get { return globalsExpressionValue; }
			set { globalsExpressionValue = value; }
		}
	
		public Expression LocalsExpression {
			get { return localsExpressionValue; }
			set { localsExpressionValue = value; }
		}
	
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (codeExpressionValue != null)
				yield return codeExpressionValue;
			if (globalsExpressionValue != null)
				yield return globalsExpressionValue;
			if (localsExpressionValue != null)
				yield return localsExpressionValue;
		}
	}
}
