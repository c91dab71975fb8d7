using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
	[GeneratedCodeAttribute( "LanguageDesigner", "12.2.572.0" )]
	public class InitializerExpression : Expression {

		private IList < Expression > initializersValue;

		public override int Id {
			get {
				return DotNetAstNodeId.InitializerExpression;
			}
		}

		public IList < Expression > Initializers {
			[DebuggerStepThrough()]
			get {
				if (( this.initializersValue == null ))  {
					this.initializersValue = new List < Expression >();
				}
				return this.initializersValue;
			}
		}

		public bool HasInitializers {
			[DebuggerStepThrough()]
			get {
				if ((( this.initializersValue != null ) 
							&& ( this.initializersValue.Count > 0 )))  {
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
			if ((this.initializersValue != null))  {
				foreach (Expression node in this.initializersValue) {
					if ((node != null))  {
						yield return node;
					}
				}
			}
		}
	}
}
