using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation
{
	[GeneratedCode("LanguageDesigner", "12.2.572.0")]
	public class AttributeArgument : Parsing.Implementation.AstNodeBase
	{
		private Expression expressionValue;
		private string nameValue;

		public override int Id
		{
			get
			{
				return DotNetAstNodeId.AttributeArgument;
			}
		}
		public Expression Expression
		{
			get
			{
				return this.expressionValue;
			}
			set
			{
				this.expressionValue = value;
			}
		}
		public string Name
		{
			get
			{
				return this.nameValue;
			}
			set
			{
				this.nameValue = value;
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
			if ((this.expressionValue != null))
			{
				yield return this.expressionValue;
			}
		}
	}
}
