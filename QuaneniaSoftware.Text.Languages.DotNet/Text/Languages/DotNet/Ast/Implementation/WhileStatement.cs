using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Parsing;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
	/// <summary>
	/// Represents a generated language element node.
	/// </summary>
	[GeneratedCode("LanguageDesigner", "12.2.572.0")]
	public class WhileStatement : Statement {

		private Statement childStatementValue;
		private Expression conditionExpressionValue;
	
		/// <summary>
		/// Gets the unique numeric ID of the <see cref="IAstNode"/> instance, which is unique among all nodes
		/// within all languages.
		/// </summary>
		/// <value>
		/// An <see cref="Int32"/> representing the unique numeric ID of the <see cref="IAstNode"/> instance.
		/// </value>
		public override Int32 Id { 
			get {
				return  DotNetAstNodeId.WhileStatement;
			}
		}
		
		/// <summary>
		/// <para>
		/// Gets or sets the <see cref="Statement"/> associated with the block.
		/// </para>
		/// </summary>
		/// <value>
		/// The <see cref="Statement"/> associated with the block.
		/// The default value is <b>Nothing</b>.
		/// </value>
		public Statement ChildStatement { 
			get {
				return  this.childStatementValue;
			}
			set {
				this.childStatementValue = value;
			}
		}
		
		/// <summary>
		/// <para>
		/// Gets or sets the conditional <see cref="Expression"/>.
		/// </para>
		/// </summary>
		/// <value>
		/// The conditional <see cref="Expression"/>.
		/// The default value is <b>Nothing</b>.
		/// </value>
		public Expression ConditionExpression { 
			get {
				return  this.conditionExpressionValue;
			}
			set {
				this.conditionExpressionValue = value;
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
			if (this.conditionExpressionValue != null) yield return  this.conditionExpressionValue;
			if (this.childStatementValue != null) yield return  this.childStatementValue;
		}
	}
}
