using System.Collections.Generic;
using System.CodeDom.Compiler;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	[GeneratedCode("LanguageDesigner", "13.1.581.0")]
	public class PropertyDeclaration : AstNodeBase {

		// Fields
		private FunctionBody bodyValue;
		private Expression initializerValue;
		private Expression nameValue;
		private IList<ParameterDeclaration> parametersValue;

		// Properties
		public override int Id {
			get {
				return JavaScriptAstNodeId.PropertyDeclaration;
			}
		}
		public FunctionBody Body {
			get {
				return this.bodyValue;
			}
			set {
				this.bodyValue = value;
			}
		}
		public Expression Initializer {
			get {
				return this.initializerValue;
			}
			set {
				this.initializerValue = value;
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
		public IList<ParameterDeclaration> Parameters {
			get {
				if (this.parametersValue == null) {
					this.parametersValue = new List<ParameterDeclaration>();
				}
				return this.parametersValue;
			}
		}
		public bool HasParameters {
			get {
				if ((this.parametersValue != null) && (this.parametersValue.Count > 0)) {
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

			if (this.nameValue != null) {
				yield return this.nameValue;
			}

			if (this.parametersValue != null) {
				foreach (ParameterDeclaration item in this.parametersValue) {
					if (item != null) {
						yield return item;
					}
				}
			}

			if (this.initializerValue != null) {
				yield return this.initializerValue;
			}

			if (this.bodyValue != null) {
				yield return this.bodyValue;
			}
		}
	}
}
