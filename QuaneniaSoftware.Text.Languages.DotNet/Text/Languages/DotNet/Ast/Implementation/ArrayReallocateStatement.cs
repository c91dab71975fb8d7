using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation
{
	[GeneratedCode("LanguageDesigner", "12.2.572.0")]
	public class ArrayReallocateStatement : Statement
	{
		private IList<ArrayReallocateClause> clausesValue;
		private bool preserveDataValue;

		public override int Id
		{
			get
			{
				return DotNetAstNodeId.ArrayReallocateStatement;
			}
		}
		public IList<ArrayReallocateClause> Clauses
		{
			get
			{
				
				if (((this.clausesValue == null)))
				{
					this.clausesValue = new List<ArrayReallocateClause>();
				}
				return this.clausesValue;
			}
		}
		public bool HasClauses
		{
			get
			{
				
				if (this.clausesValue != null)
				{
					if ((this.clausesValue.Count > 0))
					{
						return true;
					}
				}
				return false;
			}
		}
		public bool PreserveData
		{
			get
			{
				return this.preserveDataValue;
			}
			set
			{
				this.preserveDataValue = value;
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
			if ((this.clausesValue != null))
			{
				IEnumerator<ArrayReallocateClause> en = this.clausesValue.GetEnumerator();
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
