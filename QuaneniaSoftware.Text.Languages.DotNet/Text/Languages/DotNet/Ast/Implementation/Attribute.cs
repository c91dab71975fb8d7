using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation
{
	[GeneratedCode("LanguageDesigner", "12.2.572.0")]
	public class Attribute : Parsing.Implementation.AstNodeBase
	{
		private IList<AttributeArgument> argumentsValue;
		private AttributeTargetKind targetValue;
		private QualifiedName typeValue;

		public override int Id
		{
			get
			{
				return DotNetAstNodeId.Attribute;
			}
		}
		public IList<AttributeArgument> Arguments
		{
			get
			{
				
				if (((this.argumentsValue == null)))
				{
					this.argumentsValue = new List<AttributeArgument>();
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
		public AttributeTargetKind Target
		{
			get
			{
				return this.targetValue;
			}
			set
			{
				this.targetValue = value;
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
			if ((this.typeValue != null))
			{
				yield return this.typeValue;
			}
			if ((this.argumentsValue != null))
			{
				IEnumerator<AttributeArgument> en = this.argumentsValue.GetEnumerator();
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
