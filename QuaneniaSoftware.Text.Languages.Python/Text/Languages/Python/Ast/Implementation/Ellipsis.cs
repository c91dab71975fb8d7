using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class Ellipsis : Expression {
		public override int Id { get { return PythonAstNodeId.Ellipsis; } }
	}
}
