using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
	[GeneratedCodeAttribute( "LanguageDesigner", "12.2.572.0" )]
	public class InterfaceBody : AstNodeBase {

		private IList < IAstNode > membersValue;

		public override int Id {
			get {
				return DotNetAstNodeId.InterfaceBody;
			}
		}

		public IList < IAstNode > Members {
			[DebuggerStepThrough()]
			get {
				if (( this.membersValue == null ))  {
					this.membersValue = new List < IAstNode >();
				}
				return this.membersValue;
			}
		}

		public bool HasMembers {
			[DebuggerStepThrough()]
			get {
				if ((( this.membersValue != null ) 
							&& ( this.membersValue.Count > 0 )))  {
					return true;
				}
				return false;
			}
		}

		protected override IEnumerator < IAstNode > GetChildrenEnumerator() {

			IEnumerator < IAstNode > baseEnumerator = base.GetChildrenEnumerator();
			if ((baseEnumerator != null))  {
				while (baseEnumerator.MoveNext()) {
					yield return baseEnumerator.Current;
				}
			}
			if ((this.membersValue != null))  {
				foreach (IAstNode node in this.membersValue) {
					if ((node != null))  {
						yield return node;
					}
				}
			}
		}
	}
}
