using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Parsing;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
	/// <summary>
	/// A node that describes an unchecked expression block.
	/// </summary>
	[GeneratedCode("LanguageDesigner", "12.2.572.0")]
	public class UncheckedExpression : Expression {

		private Expression childExpressionValue;
	
		/// <summary>
		/// Gets the unique numeric ID of the <see cref="IAstNode"/> instance, which is unique among all nodes
		/// within all languages.
		/// </summary>
		/// <value>
		/// An <see cref="Int32"/> representing the unique numeric ID of the <see cref="IAstNode"/> instance.
		/// </value>
		public override Int32 Id { 
			get {
				return  DotNetAstNodeId.UncheckedExpression;
			}
		}
		
		/// <summary>
		/// <para>
		/// Gets or sets the <see cref="Expression"/> associated with the block.
		/// </para>
		/// </summary>
		/// <value>
		/// The <see cref="Expression"/> associated with the block.
		/// The default value is <b>Nothing</b>.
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
