using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation
{
	#region TryCastExpression

	/// <summary>
	/// An AST node that represents a try/cast expression.
	/// </summary>
	[GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class TryCastExpression : Expression
	{
		#region Private

		private Expression childExpressionValue;
		private QualifiedName typeValue;
		#endregion
		#region Id
		
		/// <summary>
		/// Retrieves the identifier for this AST node type.
		/// </summary>
		/// <value>The identifier for this AST node type.</value>
		public override Int32 Id {
			get {
				return DotNetAstNodeId.TryCastExpression;
			}
		}
		#endregion
		#region ChildExpression

		/// <summary>
		/// Gets or sets the <see cref="Expression"/>.
		/// </summary>
		/// <value>The <see cref="Expression"/>.</value>
		public Expression ChildExpression {
			get {
				return this.childExpressionValue;
			}
			set {
				this.childExpressionValue = value;
			}
		}
		#endregion
		#region Type

		/// <summary>
		/// Gets or sets the <see cref="QualifiedName"/>.
		/// </summary>
		/// <value>The <see cref="QualifiedName"/>.</value>
		public QualifiedName Type {
			get {
				return this.typeValue;
			}
			set {
				this.typeValue = value;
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
			if (this.childExpressionValue != null)
				yield return this.childExpressionValue;
			if (this.typeValue != null)
				yield return this.typeValue;
		}
		#endregion

	}
	#endregion
}
