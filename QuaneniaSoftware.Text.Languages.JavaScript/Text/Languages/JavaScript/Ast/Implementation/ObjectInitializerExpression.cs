using System.Collections.Generic;
using System.CodeDom.Compiler;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	[GeneratedCode("LanguageDesigner", "13.1.581.0")]
	public class ObjectInitializerExpression : Expression {

		// Fields
		private IList<PropertyDeclaration> membersValue;

		// Properties
		public override int Id {
			get {
				return JavaScriptAstNodeId.ObjectInitializerExpression;
			}
		}
		public IList<PropertyDeclaration> Members {
			get {
				if (this.membersValue == null) {
					this.membersValue = new List<PropertyDeclaration>();
				}
				return this.membersValue;
			}
		}
		public bool HasMembers {
			get {
				if ((this.membersValue != null) && (this.membersValue.Count > 0)) {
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

			if (this.membersValue != null) {
				foreach (PropertyDeclaration item in this.membersValue) {
					if (item != null) {
						yield return item;
					}
				}
			}
		}
	}
}
