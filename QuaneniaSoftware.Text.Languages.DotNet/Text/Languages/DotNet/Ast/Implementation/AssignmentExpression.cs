using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation
{
	[GeneratedCode("LanguageDesigner", "12.2.572.0")]
	public class AssignmentExpression : Expression
	{
		private Expression leftExpressionValue;
		private OperatorKind operatorValue;
		private Expression rightExpressionValue;

		public override int Id
		{
			get
			{
				return DotNetAstNodeId.AssignmentExpression;
			}
		}
		public Expression LeftExpression
		{
			get
			{
				return this.leftExpressionValue;
			}
			set
			{
				this.leftExpressionValue = value;
			}
		}
		public OperatorKind Operator
		{
			get
			{
				return this.operatorValue;
			}
			set
			{
				this.operatorValue = value;
			}
		}
		public Expression RightExpression
		{
			get
			{
				return this.rightExpressionValue;
			}
			set
			{
				this.rightExpressionValue = value;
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
			if ((this.leftExpressionValue != null))
			{
				yield return this.leftExpressionValue;
			}
			if ((this.rightExpressionValue != null))
			{
				yield return this.rightExpressionValue;
			}
		}
	}
}
