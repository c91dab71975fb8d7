using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
	/// <summary>
	/// Represents an attribute reference.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class AttributeReferenceExpression : Expression {
		private SimpleName nameValue;
		private Expression targetExpressionValue;
		
		/// <summary>
		/// Gets the id of the node.
		/// </summary>
		/// <value>The unique numeric id of the node.</value>
		/// <remarks>This integer value can be used in optimized switch statement using the <see cref="IAstNode.Id"/> property to get the id without requiring a type cast.</remarks>
		public override int Id {
			get {
				return PythonAstNodeId.AttributeReferenceExpression;
			}
		}
		
		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		public SimpleName Name {
			get {
				return this.nameValue;
			}
			set {
				this.nameValue = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the target expression.
		/// </summary>
		/// <value>The target expression.</value>
		public Expression TargetExpression {
			get {
				return this.targetExpressionValue;
			}
			set {
				this.targetExpressionValue = value;
			}
		}
		
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;
			if (this.targetExpressionValue != null) yield return this.targetExpressionValue;
			if (this.nameValue != null) yield return this.nameValue;
		}
	}
}
