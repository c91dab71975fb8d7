using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
	[GeneratedCodeAttribute( "LanguageDesigner", "12.2.572.0" )]
	public class InstanceExpression : Expression {

		public override int Id {
			get {
				return DotNetAstNodeId.InstanceExpression;
			}
		}
	}
}
