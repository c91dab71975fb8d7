using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation
{
	[GeneratedCode("LanguageDesigner", "12.2.572.0")]
	public class AttributeSection : Parsing.Implementation.AstNodeBase
	{
		private IList<Attribute> attributesValue;

		public override int Id
		{
			get
			{
				return DotNetAstNodeId.AttributeSection;
			}
		}
		public IList<Attribute> Attributes
		{
			get
			{
				
				if (((this.attributesValue == null)))
				{
					this.attributesValue = new List<Attribute>();
				}
				return this.attributesValue;
			}
		}
		public bool HasAttributes
		{
			get
			{
				
				if (this.attributesValue != null)
				{
					if ((this.attributesValue.Count > 0))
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
			if ((this.attributesValue != null))
			{
				IEnumerator<Attribute> en = this.attributesValue.GetEnumerator();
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
