using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Parsing;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
	/// <summary>
	/// A node that describes a using statement.
	/// </summary>
	[GeneratedCode("LanguageDesigner", "12.2.572.0")]
	public class UsingStatement : Statement {

		private Statement childStatementValue;
		private Expression resourceAcquisitionValue;
	
		/// <summary>
		/// Gets the unique numeric ID of the <see cref="IAstNode"/> instance, which is unique among all nodes
		/// within all languages.
		/// </summary>
		/// <value>
		/// An <see cref="Int32"/> representing the unique numeric ID of the <see cref="IAstNode"/> instance.
		/// </value>
		public override Int32 Id { 
			get {
				return  DotNetAstNodeId.UsingStatement;
			}
		}
		
		/// <summary>
		/// Gets or sets the child statement.
		/// </summary>
		/// <value>
		/// A <see cref="Statement"/> that describes the child statement.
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
		/// Gets or sets the resource acquisition expression.
		/// </summary>
		/// <value>
		/// An <see cref="Expression"/> that describes the resource acquisition expression.
		/// </value>
		public Expression ResourceAcquisition { 
			get {
				return  this.resourceAcquisitionValue;
			}
			set {
				this.resourceAcquisitionValue = value;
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
			if (this.resourceAcquisitionValue != null) yield return  this.resourceAcquisitionValue;
			if (this.childStatementValue != null) yield return  this.childStatementValue;
		}
	}
}
