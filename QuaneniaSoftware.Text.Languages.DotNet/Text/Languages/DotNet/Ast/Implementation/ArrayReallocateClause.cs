using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation
{
	[GeneratedCode("LanguageDesigner", "12.2.572.0")]
	public class ArrayReallocateClause : Parsing.Implementation.AstNodeBase
	{
		private IList<Expression> argumentsValue;
		private IList<int> arrayRankSpecifiersValue;
		private Expression variableNameValue;

		public override int Id
		{
			get
			{
				return DotNetAstNodeId.ArrayReallocateClause;
			}
		}
		public IList<Expression> Arguments
		{
			get
			{
				
				if (((this.argumentsValue == null)))
				{
					this.argumentsValue = new List<Expression>();
				}
				return this.argumentsValue;
			}
		}
		public bool HasArguments
		{
			get
			{
				
				if (this.argumentsValue != null)
				{
					if ((this.argumentsValue.Count > 0))
					{
						return true;
					}
				}
				return false;
			}
		}
		public IList<int> ArrayRankSpecifiers
		{
			get
			{
				
				if (((this.arrayRankSpecifiersValue == null)))
				{
					this.arrayRankSpecifiersValue = new List<int>();
				}
				return this.arrayRankSpecifiersValue;
			}
		}
		public bool HasArrayRankSpecifiers
		{
			get
			{
				
				if (this.arrayRankSpecifiersValue != null)
				{
					if ((this.arrayRankSpecifiersValue.Count > 0))
					{
						return true;
					}
				}
				return false;
			}
		}
		public Expression VariableName
		{
			get
			{
				return this.variableNameValue;
			}
			set
			{
				this.variableNameValue = value;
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
			if ((this.variableNameValue != null))
			{
				yield return this.variableNameValue;
			}
			if ((this.argumentsValue != null))
			{
				IEnumerator<Expression> en = this.argumentsValue.GetEnumerator();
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
