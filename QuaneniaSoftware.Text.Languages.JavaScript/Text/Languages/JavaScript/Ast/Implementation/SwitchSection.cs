using System.Collections.Generic;
using System.CodeDom.Compiler;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	[GeneratedCode("LanguageDesigner", "13.1.581.0")]
	public class SwitchSection : AstNodeBase {

		// Fields
		private IList<Expression> labelsValue;
		private IList<Statement> statementsValue;

		// Properties
		public override int Id {
			get {
				return JavaScriptAstNodeId.SwitchSection;
			}
		}
		public IList<Expression> Labels {
			get {
				if (this.labelsValue == null) {
					this.labelsValue = new List<Expression>();
				}
				return this.labelsValue;
			}
		}
		public bool HasLabels {
			get {
				if ((this.labelsValue != null) && (this.labelsValue.Count > 0)) {
					return true;
				}
				return false;
			}
		}
		public IList<Statement> Statements {
			get {
				if (this.statementsValue == null) {
					this.statementsValue = new List<Statement>();
				}
				return this.statementsValue;
			}
		}
		public bool HasStatements {
			get {
				if ((this.statementsValue != null) && (this.statementsValue.Count > 0)) {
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

			if (this.labelsValue != null) {
				foreach (Expression item in this.labelsValue) {
					if (item != null) {
						yield return item;
					}
				}
			}

			if (this.statementsValue != null) {
				foreach (Statement item2 in this.statementsValue) {
					if (item2 != null) {
						yield return item2;
					}
				}
			}
		}
	}
}
