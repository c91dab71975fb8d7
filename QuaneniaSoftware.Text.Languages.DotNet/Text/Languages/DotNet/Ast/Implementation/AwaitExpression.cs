using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation
{
	[GeneratedCode("LanguageDesigner", "12.2.572.0")]
	public class AwaitExpression : Expression
	{
		private Expression childExpressionValue;

		public override int Id
		{
			get
			{
				return DotNetAstNodeId.AwaitExpression;
			}
		}
		public Expression ChildExpression
		{
			get
			{
				return this.childExpressionValue;
			}
			set
			{
				this.childExpressionValue = value;
			}
		}
		protected override IEnumerator<Parsing.IAstNode> GetChildrenEnumerator()
		{
			
			IEnumerator<Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if ((baseEnumerator != null))
			{
				while (baseEnumerator.MoveNext())
				{
					yield return baseEnumerator.Current;
				}
			}
			if ((this.childExpressionValue != null))
			{
				yield return this.childExpressionValue;
			}
		}
	}
}
