using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Parsing;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
	/// <summary>
	/// Represents an area of code to reference.
	/// </summary>
	[GeneratedCode("LanguageDesigner", "12.2.572.0")]
	public class UsingDirective : QuaneniaSoftware.Text.Parsing.Implementation.AstNodeBase {

		private String aliasValue;
		private QualifiedName nameValue;
		private String xmlNamespaceValue;
	
		/// <summary>
		/// Gets the unique numeric ID of the <see cref="IAstNode"/> instance, which is unique among all nodes
		/// within all languages.
		/// </summary>
		/// <value>
		/// An <see cref="Int32"/> representing the unique numeric ID of the <see cref="IAstNode"/> instance.
		/// </value>
		public override Int32 Id { 
			get {
				return  DotNetAstNodeId.UsingDirective;
			}
		}
		
		/// <summary>
		/// Gets or sets the alias for the namespace.
		/// </summary>
		/// <value>
		/// A <see cref="String"/> that describes the alias for the namespace.
		/// </value>
		public String Alias { 
			get {
				return  this.aliasValue;
			}
			set {
				this.aliasValue = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the namespace name.
		/// </summary>
		/// <value>
		/// A <see cref="QualifiedName"/> that describes the namespace name.
		/// </value>
		public QualifiedName Name { 
			get {
				return  this.nameValue;
			}
			set {
				this.nameValue = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the namespace name (for Xml using directives).
		/// </summary>
		/// <value>
		/// A <see cref="String"/> that describes the namespace name (for Xml using directives).
		/// </value>
		public String XmlNamespace { 
			get {
				return  this.xmlNamespaceValue;
			}
			set {
				this.xmlNamespaceValue = value;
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
			if (this.nameValue != null) yield return  this.nameValue;
		}
	}
}
