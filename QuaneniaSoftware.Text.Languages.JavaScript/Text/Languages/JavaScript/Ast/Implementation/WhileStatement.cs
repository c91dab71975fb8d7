using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	/// <summary>Represents a while statement.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.1.581.0")]
	public class WhileStatement : Statement {

		#region Private Fields

		private Statement childStatementValue;
		private Expression conditionExpressionValue;

		#endregion
		
		#region Id
		/// <summary>Gets the ID of current AST node.</summary>
		/// <value>The ID of current AST node.</value>
		public override int Id {
			get { return JavaScriptAstNodeId.WhileStatement; }
		}
		#endregion

		#region ChildStatement
		/// <summary>Gets or sets the child statement.</summary>
		/// <value>The child statement.</value>
		public Statement ChildStatement {
			get { return this.childStatementValue; }
			set { this.childStatementValue = value; }
		}
		#endregion
		
		#region ConditionExpression
		/// <summary>Gets or sets the condition expression.</summary>
		/// <value>The condition expression.</value>
		public Expression ConditionExpression {
			get { return this.conditionExpressionValue; }
			set { this.conditionExpressionValue = value; }
		}
		#endregion

		#region GetChildrenEnumerator
		/// <summary>Gets an enumerator of the node's children.</summary>
		/// <returns>An enumerator of the node's children.</returns>
		protected override System.Collections.Generic.IEnumerator<IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (this.conditionExpressionValue != null) yield return this.conditionExpressionValue;
			if (this.childStatementValue != null) yield return this.childStatementValue;
			yield break;
		}
		#endregion
	}

}
