using System.Collections.Generic;
using System.CodeDom.Compiler;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	[GeneratedCode("LanguageDesigner", "13.1.581.0")]
	public class ParenthesizedExpression : Expression {

		// Fields
		private Expression childExpressionValue;

		// Properties
		public override int Id {
			get {
				return JavaScriptAstNodeId.ParenthesizedExpression;
			}
		}
		public Expression ChildExpression {
			get {
				return this.childExpressionValue;
			}
			set {
				this.childExpressionValue = value;
			}
		}

		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) {
				while (baseEnumerator.MoveNext()) {
					yield return baseEnumerator.Current;
				}
			}

			if (this.childExpressionValue != null) {
				yield return this.childExpressionValue;
			}
		}
	}
}
