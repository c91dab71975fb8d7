using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation
{
	[GeneratedCode("LanguageDesigner", "12.2.572.0")]
	public class CastExpression : Expression
	{
		private Expression childExpressionValue;
		private QualifiedName typeValue;

		public override int Id
		{
			get
			{
				return DotNetAstNodeId.CastExpression;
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
		public QualifiedName Type
		{
			get
			{
				return this.typeValue;
			}
			set
			{
				this.typeValue = value;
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
			if ((this.typeValue != null))
			{
				yield return this.typeValue;
			}
		}
	}
}
