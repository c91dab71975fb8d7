using System.Collections.Generic;
using System.CodeDom.Compiler;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	[GeneratedCode("LanguageDesigner", "13.1.581.0")]
	public class ParameterDeclaration : AstNodeBase {

		// Fields
		private SimpleName nameValue;

		// Properties
		public override int Id {
			get {
				return JavaScriptAstNodeId.ParameterDeclaration;
			}
		}
		public SimpleName Name {
			get {
				return this.nameValue;
			}
			set {
				this.nameValue = value;
			}
		}

		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) {
				while (baseEnumerator.MoveNext()) {
					yield return baseEnumerator.Current;
				}
			}

			if (this.nameValue != null) {
				yield return this.nameValue;
			}
		}
	}
}
