using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
	/// <summary>
	/// Represents an assert statement.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class AssertStatement : Statement {
		private Expression conditionExpressionValue;
		private Expression messageExpressionValue;
		
		/// <summary>
		/// Gets the id of the node.
		/// </summary>
		/// <value>The unique numeric id of the node.</value>
		/// <remarks>This integer value can be used in optimized switch statement using the <see cref="IAstNode.Id"/> property to get the id without requiring a type cast.</remarks>
		public override int Id {
			get {
				return PythonAstNodeId.AssertStatement;
			}
		}
		
		/// <summary>
		/// Gets or sets the condition expression.
		/// </summary>
		/// <value>The condition expression.</value>
		public Expression ConditionExpression {
			get {
				return this.conditionExpressionValue;
			}
			set {
				this.conditionExpressionValue = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the message expression.
		/// </summary>
		/// <value>The message expression.</value>
		public Expression MessageExpression {
			get {
				return this.messageExpressionValue;
			}
			set {
				this.messageExpressionValue = value;
			}
		}
		
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;
			if (this.conditionExpressionValue != null) yield return this.conditionExpressionValue;
			if (this.messageExpressionValue != null) yield return this.messageExpressionValue;
		}
	}
}
