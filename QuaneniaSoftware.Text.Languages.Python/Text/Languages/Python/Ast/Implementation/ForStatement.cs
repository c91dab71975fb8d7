using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class ForStatement : Statement {
		private Expression elementExpressionValue;
		private Statement elseStatementValue;
		private Expression enumerableExpressionValue;
		private Statement loopStatementValue;
		public override int Id { get { return PythonAstNodeId.ForStatement; } }
		public Expression ElementExpression {
			get { return elementExpressionValue; }
			set { elementExpressionValue = value; }
		}
	
		public Statement ElseStatement {
			get { return elseStatementValue; }
			set { elseStatementValue = value; }
		}
	
		public Expression EnumerableExpression {
			get { return enumerableExpressionValue; }
			set { enumerableExpressionValue = value; }
		}
	
		public Statement LoopStatement {
			get { return loopStatementValue; }
			set { loopStatementValue = value; }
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
			if (loopStatementValue != null)
				yield return loopStatementValue;
			if (elseStatementValue != null)
				yield return elseStatementValue;
		}
	}
}
