using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Parsing;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
	/// <summary>
	/// A node that describes a unary operator expression.
	/// </summary>
	[GeneratedCode("LanguageDesigner", "12.2.572.0")]
	public class UnaryOperatorExpression : Expression {

		private Expression childExpressionValue;
		private OperatorKind operatorValue;
	
		/// <summary>
		/// Gets the unique numeric ID of the <see cref="IAstNode"/> instance, which is unique among all nodes
		/// within all languages.
		/// </summary>
		/// <value>
		/// An <see cref="Int32"/> representing the unique numeric ID of the <see cref="IAstNode"/> instance.
		/// </value>
		public override Int32 Id { 
			get {
				return  DotNetAstNodeId.UnaryOperatorExpression;
			}
		}
		
		/// <summary>
		/// Gets or sets the operand of the expression.
		/// </summary>
		/// <value>
		/// An <see cref="Expression"/> that describes the operand of the expression.
		/// </value>
		public Expression ChildExpression { 
			get {
				return  this.childExpressionValue;
			}
			set {
				this.childExpressionValue = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the operator.
		/// </summary>
		/// <value>
		/// An <see cref="OperatorKind"/> enumeration value specifying the operator.
		/// The default value is <see cref="OperatorKind.Unknown"/>.
		/// </value>
		public OperatorKind Operator { 
			get {
				return  this.operatorValue;
			}
			set {
				this.operatorValue = value;
			}
		}
		
		/// <summary>
		/// Returns an enumerator that iterates through all contained child nodes.
		/// </summary>
		/// <returns>
		/// An <see cref="IEnumerator{T}"/> of <see cref="IAstNode"/> that can be used to iterate through
		/// all contained child nodes.
		/// </returns>
		/// <remarks>
		/// <see cref="GetChildrenEnumerator"/> is used to implement the <see cref="IAstNode"/> interface because it
		/// allows the method to lazily return an enumerator for the child node collection.
		/// </remarks>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;
			if (this.childExpressionValue != null) yield return  this.childExpressionValue;
		}
	}
}
