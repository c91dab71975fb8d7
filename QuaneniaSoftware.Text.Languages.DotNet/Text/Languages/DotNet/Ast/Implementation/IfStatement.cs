using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
	[GeneratedCodeAttribute( "LanguageDesigner", "12.2.572.0" )]
	public class IfStatement : Statement {

		private Expression conditionExpressionValue;
		private IList < ElseIfSection > elseIfSectionsValue;
		private Statement falseStatementValue;
		private Statement trueStatementValue;

		public override int Id {
			get {
				return DotNetAstNodeId.IfStatement;
			}
		}

		public Expression ConditionExpression {
			[DebuggerStepThrough()]
			get {
				return conditionExpressionValue;
			}
			[DebuggerStepThrough()]
			set {
				conditionExpressionValue = value;
			}
		}

		public IList < ElseIfSection > ElseIfSections {
			[DebuggerStepThrough()]
			get {
				if (( this.elseIfSectionsValue == null ))  {
					this.elseIfSectionsValue = new List < ElseIfSection >();
				}
				return this.elseIfSectionsValue;
			}
		}

		public bool HasElseIfSections {
			[DebuggerStepThrough()]
			get {
				if ((( this.elseIfSectionsValue != null ) 
							&& ( this.elseIfSectionsValue.Count > 0 )))  {
					return true;
				}
				return false;
			}
		}

		public Statement FalseStatement {
			[DebuggerStepThrough()]
			get {
				return falseStatementValue;
			}
			[DebuggerStepThrough()]
			set {
				falseStatementValue = value;
			}
		}

		public Statement TrueStatement {
			[DebuggerStepThrough()]
			get {
				return trueStatementValue;
			}
			[DebuggerStepThrough()]
			set {
				trueStatementValue = value;
			}
		}

		protected override IEnumerator < IAstNode > GetChildrenEnumerator() {

			IEnumerator < IAstNode > baseEnumerator = base.GetChildrenEnumerator();
			if ((baseEnumerator != null))  {
				while (baseEnumerator.MoveNext()) {
					yield return baseEnumerator.Current;
				}
			}
			if ((this.conditionExpressionValue != null))  {
				yield return this.conditionExpressionValue;
			}
			if ((this.trueStatementValue != null))  {
				yield return this.trueStatementValue;
			}
			if ((this.elseIfSectionsValue != null))  {
				foreach (ElseIfSection node in this.elseIfSectionsValue) {
					if ((node != null))  {
						yield return node;
					}
				}
			}
			if ((this.falseStatementValue != null))  {
				yield return this.falseStatementValue;
			}
		}
	}
}
