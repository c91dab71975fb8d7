using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
	/// <summary>
	/// Represents a binary operator expression.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class BinaryOperatorExpression : Expression {
		private Expression leftExpressionValue;
		private OperatorKind operatorValue;
		private Expression rightExpressionValue;
		
		/// <summary>
		/// Gets the id of the node.
		/// </summary>
		/// <value>The unique numeric id of the node.</value>
		/// <remarks>This integer value can be used in optimized switch statement using the <see cref="IAstNode.Id"/> property to get the id without requiring a type cast.</remarks>
		public override int Id {
			get {
				return PythonAstNodeId.BinaryOperatorExpression;
			}
		}
		
		/// <summary>
		/// Gets or sets the left expression.
		/// </summary>
		/// <value>The left expression.</value>
		public Expression LeftExpression {
			get {
				return this.leftExpressionValue;
			}
			set {
				this.leftExpressionValue = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the operator.
		/// </summary>
		/// <value>The operator.</value>
		public OperatorKind Operator {
			get {
				return this.operatorValue;
			}
			set {
				this.operatorValue = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the right expression.
		/// </summary>
		/// <value>The right expression.</value>
		public Expression RightExpression {
			get {
				return this.rightExpressionValue;
			}
			set {
				this.rightExpressionValue = value;
			}
		}
		
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;
			if (this.leftExpressionValue != null) yield return this.leftExpressionValue;
			if (this.rightExpressionValue != null) yield return this.rightExpressionValue;
		}
	}
}
