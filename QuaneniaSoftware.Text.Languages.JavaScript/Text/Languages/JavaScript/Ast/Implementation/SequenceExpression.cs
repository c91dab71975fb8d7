using System.Collections.Generic;
using System.CodeDom.Compiler;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	[GeneratedCode("LanguageDesigner", "13.1.581.0")]
	public class SequenceExpression : Expression {

		// Fields
		private IList<Expression> childExpressionsValue;

		// Properties
		public override int Id {
			get {
				return JavaScriptAstNodeId.SequenceExpression;
			}
		}
		public IList<Expression> ChildExpressions {
			get {
				if (this.childExpressionsValue == null) {
					this.childExpressionsValue = new List<Expression>();
				}
				return this.childExpressionsValue;
			}
		}
		public bool HasChildExpressions {
			get {
				if ((this.childExpressionsValue != null) && (this.childExpressionsValue.Count > 0)) {
					return true;
				}
				return false;
			}
		}

		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) {
				while (baseEnumerator.MoveNext()) {
					yield return baseEnumerator.Current;
				}
			}

			if (this.childExpressionsValue != null) {
				foreach (Expression item in this.childExpressionsValue) {
					if (item != null) {
						yield return item;
					}
				}
			}
		}
	}
}
