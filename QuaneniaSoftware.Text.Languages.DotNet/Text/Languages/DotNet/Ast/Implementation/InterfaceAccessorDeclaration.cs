using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
	[GeneratedCodeAttribute( "LanguageDesigner", "12.2.572.0" )]
	public class InterfaceAccessorDeclaration : AstNodeBase {

		private IList < AttributeSection > attributeSectionsValue;
		private AccessorKind kindValue;

		public override int Id {
			get {
				return DotNetAstNodeId.InterfaceAccessorDeclaration;
			}
		}

		public IList < AttributeSection > AttributeSections {
			[DebuggerStepThrough()]
			get {
				if (( this.attributeSectionsValue == null ))  {
					this.attributeSectionsValue = new List < AttributeSection >();
				}
				return this.attributeSectionsValue;
			}
		}

		public bool HasAttributeSections {
			[DebuggerStepThrough()]
			get {
				if ((( this.attributeSectionsValue != null ) 
							&& ( this.attributeSectionsValue.Count > 0 )))  {
					return true;
				}
				return false;
			}
		}

		public AccessorKind Kind {
			[DebuggerStepThrough()]
			get {
				return kindValue;
			}
			[DebuggerStepThrough()]
			set {
				kindValue = value;
			}
		}

		protected override IEnumerator < IAstNode > GetChildrenEnumerator() {

			IEnumerator < IAstNode > baseEnumerator = base.GetChildrenEnumerator();
			if ((baseEnumerator != null))  {
				while (baseEnumerator.MoveNext()) {
					yield return baseEnumerator.Current;
				}
			}
			if ((this.attributeSectionsValue != null))  {
				foreach (AttributeSection node in this.attributeSectionsValue) {
					if ((node != null))  {
						yield return node;
					}
				}
			}
		}
	}
}
