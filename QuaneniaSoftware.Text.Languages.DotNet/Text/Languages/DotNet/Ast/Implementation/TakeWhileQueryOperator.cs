using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation
{
	#region TakeWhileQueryOperator

	/// <summary>
	/// An AST node that represents a takewhile operator in a query expression.
	/// </summary>
	[GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class TakeWhileQueryOperator : QueryOperator
	{
		#region Private

		private Expression conditionExpressionValue;
		#endregion
		#region Id
		
		/// <summary>
		/// Retrieves the identifier for this AST node type.
		/// </summary>
		/// <value>The identifier for this AST node type.</value>
		public override Int32 Id {
			get {
				return DotNetAstNodeId.TakeWhileQueryOperator;
			}
		}
		#endregion
		#region ConditionExpression

		/// <summary>
		/// Gets or sets the <see cref="Expression"/> that defines the condition.
		/// </summary>
		/// <value>The <see cref="Expression"/> that defines the condition.</value>
		public Expression ConditionExpression {
			get {
				return this.conditionExpressionValue;
			}
			set {
				this.conditionExpressionValue = value;
			}
		}
		#endregion
		#region Children support

		/// <summary>
		/// Retrieves an enumerator for the children of this node.
		/// </summary>
		/// <returns>An enumerator for the children of this node; or <c>null</c> if this node has no children.</returns>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (this.conditionExpressionValue != null)
				yield return this.conditionExpressionValue;
		}
		#endregion

	}
	#endregion
}
