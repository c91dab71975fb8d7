using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	[GeneratedCode("LanguageDesigner", "13.1.581.0")]
	public class ObjectCreationExpression : Expression {

		// Fields
		private IList<Argument> argumentsValue;
		private Expression typeValue;

		// Properties
		public override int Id {
			get {
				return JavaScriptAstNodeId.ObjectCreationExpression;
			}
		}
		public IList<Argument> Arguments {
			get {
				if (this.argumentsValue == null) {
					this.argumentsValue = new List<Argument>();
				}
				return this.argumentsValue;
			}
		}
		public bool HasArguments {
			get {
				if ((this.argumentsValue != null) && (this.argumentsValue.Count > 0)) {
					return true;
				}
				return false;
			}
		}
		public Expression Type {
			get {
				return this.typeValue;
			}
			set {
				this.typeValue = value;
			}
		}

		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) {
				while (baseEnumerator.MoveNext()) {
					yield return baseEnumerator.Current;
				}
			}

			if (this.typeValue != null) {
				yield return this.typeValue;
			}

			if (this.argumentsValue != null) {
				foreach (Argument item in this.argumentsValue) {
					if (item != null) {
						yield return item;
					}
				}
			}
		}
	}
}
