using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Parsing;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
	/// <summary>
	/// A node that describes a variable declaration expression.
	/// </summary>
	[GeneratedCode("LanguageDesigner", "12.2.572.0")]
	public class VariableDeclarationExpression : Expression {

		private IList<VariableDeclarator> declaratorsValue;
	
		/// <summary>
		/// Gets the unique numeric ID of the <see cref="IAstNode"/> instance, which is unique among all nodes
		/// within all languages.
		/// </summary>
		/// <value>
		/// An <see cref="Int32"/> representing the unique numeric ID of the <see cref="IAstNode"/> instance.
		/// </value>
		public override Int32 Id { 
			get {
				return  DotNetAstNodeId.VariableDeclarationExpression;
			}
		}
		
		/// <summary>
		/// Gets the node collection of the <see cref="VariableDeclarator"/> instances associated with this node.
		/// </summary>
		/// <value>
		/// An <see cref="IList{T}"/> containing the node collection of the <see cref="VariableDeclarator"/> instances associated
		/// with this node.
		/// </value>
		public IList<VariableDeclarator> Declarators { 
			get {
				if (this.declaratorsValue == null) this.declaratorsValue = new List<VariableDeclarator>();
				return  this.declaratorsValue;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether one or more <see cref="VariableDeclarator"/> instances are associated with this node.
		/// </summary>
		/// <value>
		/// <b>True</b> if one or more <see cref="VariableDeclarator"/> instances are associated with this node;
		/// otherwise, <b>false</b>.
		/// </value>
		public Boolean HasDeclarators { 
			get {
				if ((this.declaratorsValue != null) && (this.declaratorsValue.Count > 0)) return  true;
				return  false;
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
			if (this.declaratorsValue != null) {
				foreach (VariableDeclarator declaratorsSectionItem in this.declaratorsValue) {
					if (declaratorsSectionItem != null) yield return declaratorsSectionItem;
				}
			}
		}
	}
}
