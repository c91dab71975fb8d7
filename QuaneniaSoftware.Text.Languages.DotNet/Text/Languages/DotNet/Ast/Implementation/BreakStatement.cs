using System.CodeDom.Compiler;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation
{
	[GeneratedCode("LanguageDesigner", "12.2.572.0")]
	public class BreakStatement : Statement
	{
		public override int Id
		{
			get
			{
				return DotNetAstNodeId.BreakStatement;
			}
		}
	}
}
