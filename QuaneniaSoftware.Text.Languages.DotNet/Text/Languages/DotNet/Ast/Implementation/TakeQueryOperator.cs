using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation
{
	#region TakeQueryOperator

	/// <summary>
	/// An AST node that represents a take operator in a query expression.
	/// </summary>
	[GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class TakeQueryOperator : QueryOperator
	{
		#region Private

		private Expression countExpressionValue;
		#endregion
		#region Id
		
		/// <summary>
		/// Retrieves the identifier for this AST node type.
		/// </summary>
		/// <value>The identifier for this AST node type.</value>
		public override Int32 Id {
			get {
				return DotNetAstNodeId.TakeQueryOperator;
			}
		}
		#endregion
		#region CountExpression

		/// <summary>
		/// Gets or sets the <see cref="Expression"/> that defines the number of elements to return.
		/// </summary>
		/// <value>The <see cref="Expression"/> that defines the number of elements to return.</value>
		public Expression CountExpression {
			get {
				return this.countExpressionValue;
			}
			set {
				this.countExpressionValue = value;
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
			if (this.countExpressionValue != null)
				yield return this.countExpressionValue;
		}
		#endregion

	}
	#endregion
}
