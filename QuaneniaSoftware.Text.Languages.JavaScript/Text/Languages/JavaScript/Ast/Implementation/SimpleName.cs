using System.CodeDom.Compiler;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	[GeneratedCode("LanguageDesigner", "13.1.581.0")]
	public class SimpleName : Expression {

		// Fields
		private string textValue;

		// Properties
		public override int Id {
			get {
				return JavaScriptAstNodeId.SimpleName;
			}
		}
		public string Text {
			get {
				return this.textValue;
			}
			set {
				this.textValue = value;
			}
		}

		public SimpleName() {
		}
		public SimpleName(string text)
			: this() {

			this.Text = text;
		}
	}
}
