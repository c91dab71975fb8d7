using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Parsing;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
	/// <summary>
	/// A node that describes a variable declarator.
	/// </summary>
	[GeneratedCode("LanguageDesigner", "12.2.572.0")]
	public class VariableDeclarator : QuaneniaSoftware.Text.Parsing.Implementation.AstNodeBase {

		private Expression initializerValue;
		private VariableDeclaratorKind kindValue;
		private SimpleName nameValue;
		private QualifiedName typeValue;
	
		/// <summary>
		/// Gets the unique numeric ID of the <see cref="IAstNode"/> instance, which is unique among all nodes
		/// within all languages.
		/// </summary>
		/// <value>
		/// An <see cref="Int32"/> representing the unique numeric ID of the <see cref="IAstNode"/> instance.
		/// </value>
		public override Int32 Id { 
			get {
				return  DotNetAstNodeId.VariableDeclarator;
			}
		}
		
		/// <summary>
		/// Gets or sets the initializer value.
		/// </summary>
		/// <value>
		/// An <see cref="Expression"/> that describes the initializer value.
		/// </value>
		public Expression Initializer { 
			get {
				return  this.initializerValue;
			}
			set {
				this.initializerValue = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the declarator type.
		/// </summary>
		/// <value>
		/// A <see cref="VariableDeclaratorKind"/> enumeration value specifying the declarator type.
		/// The default value is <see cref="VariableDeclaratorKind.Unknown"/>.
		/// </value>
		public VariableDeclaratorKind Kind { 
			get {
				return  this.kindValue;
			}
			set {
				this.kindValue = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>
		/// A <see cref="SimpleName"/> that describes the name.
		/// </value>
		public SimpleName Name { 
			get {
				return  this.nameValue;
			}
			set {
				this.nameValue = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the type for the ForEach statement.
		/// </summary>
		/// <value>
		/// A <see cref="QualifiedName"/> that describes the type for the ForEach statement.
		/// </value>
		public QualifiedName Type { 
			get {
				return  this.typeValue;
			}
			set {
				this.typeValue = value;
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
			if (this.typeValue != null) yield return  this.typeValue;
			if (this.nameValue != null) yield return  this.nameValue;
			if (this.initializerValue != null) yield return  this.initializerValue;
		}
	}
}
