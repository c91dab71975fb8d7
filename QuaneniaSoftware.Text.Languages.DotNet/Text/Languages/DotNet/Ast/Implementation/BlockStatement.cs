using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation
{
	[GeneratedCode("LanguageDesigner", "12.2.572.0")]
	public class BlockStatement : Statement
	{
		private IList<Statement> childStatementsValue;

		public override int Id
		{
			get
			{
				return DotNetAstNodeId.BlockStatement;
			}
		}
		public IList<Statement> ChildStatements
		{
			get
			{
				
				if (((this.childStatementsValue == null)))
				{
					this.childStatementsValue = new List<Statement>();
				}
				return this.childStatementsValue;
			}
		}
		public bool HasChildStatements
		{
			get
			{
				
				if (this.childStatementsValue != null)
				{
					if ((this.childStatementsValue.Count > 0))
					{
						return true;
					}
				}
				return false;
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
			if ((this.childStatementsValue != null))
			{
				IEnumerator<Statement> en = this.childStatementsValue.GetEnumerator();
				try
				{
					while (en.MoveNext())
					{
						if ((en.Current != null))
						{
							yield return en.Current;
						}
					}
				}
				finally
				{
					((IDisposable)(en)).Dispose();
				}
			}
		}
	}
}
