using System.Collections.Generic;
using System.CodeDom.Compiler;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	[GeneratedCode("LanguageDesigner", "13.1.581.0")]
	public class MemberAccess : Expression {

		// Fields
		private Expression nameValue;
		private Expression targetExpressionValue;

		// Properties
		public override int Id {
			get {
				return JavaScriptAstNodeId.MemberAccess;
			}
		}
		public Expression Name {
			get {
				return this.nameValue;
			}
			set {
				this.nameValue = value;
			}
		}
		public Expression TargetExpression {
			get {
				return this.targetExpressionValue;
			}
			set {
				this.targetExpressionValue = value;
			}
		}

		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) {
				while (baseEnumerator.MoveNext()) {
					yield return baseEnumerator.Current;
				}
			}

			if (this.targetExpressionValue != null) {
				yield return this.targetExpressionValue;
			}

			if (this.nameValue != null) {
				yield return this.nameValue;
			}
		}
	}
}
