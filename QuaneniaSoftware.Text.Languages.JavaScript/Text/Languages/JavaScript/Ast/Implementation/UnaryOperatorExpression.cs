using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	/// <summary>Represents a unary operator expression.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.1.581.0")]
	public class UnaryOperatorExpression : Expression {

		#region Private Fields

		private Expression childExpressionValue;
		private OperatorKind operatorValue;

		#endregion
		
		#region Id
		/// <summary>Gets the ID of current AST node.</summary>
		/// <value>The ID of current AST node.</value>
		public override int Id {
			get { return JavaScriptAstNodeId.UnaryOperatorExpression; }
		}
		#endregion

		#region ChildExpression
		/// <summary>Gets or sets the child expression.</summary>
		/// <value>The child expression.</value>
		public Expression ChildExpression {
			get { return this.childExpressionValue; }
			set { this.childExpressionValue = value; }
		}
		#endregion
		
		#region Operator
		/// <summary>Gets or sets the operator.</summary>
		/// <value>The operator.</value>
		public OperatorKind Operator {
			get { return this.operatorValue; }
			set { this.operatorValue = value; }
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
			if (this.childExpressionValue != null) yield return this.childExpressionValue;
			yield break;
		}
		#endregion
	}

}
