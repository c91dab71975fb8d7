using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
	/// <summary>
	/// Represents a class definition.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class ClassDeclaration : DeclarationBase {
		private System.Collections.Generic.IList<Expression> inheritanceValue;
		
		/// <summary>
		/// Gets the id of the node.
		/// </summary>
		/// <value>The unique numeric id of the node.</value>
		/// <remarks>This integer value can be used in optimized switch statement using the <see cref="IAstNode.Id"/> property to get the id without requiring a type cast.</remarks>
		public override int Id {
			get {
				return PythonAstNodeId.ClassDeclaration;
			}
		}
		
		/// <summary>
		/// Gets the collection of inheritance.
		/// </summary>
		/// <value>The collection of inheritance.</value>
		/// <exception cref="ArgumentNullException">An attempt is made to add a <see langword="null"/> reference to the list.</exception>
		public System.Collections.Generic.IList<Expression> Inheritance {
			get {
				if (this.inheritanceValue == null) this.inheritanceValue = new System.Collections.Generic.List<Expression>();
				return this.inheritanceValue;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether there is at least one item in the collection of <see cref="Inheritance"/>.
		/// </summary>
		/// <value><see langword="true"/> when the number of items in the collection of <see cref="Inheritance"/> is greater than zero; otherwise, <see langword="false"/>.</value>
		public bool HasInheritance {
			get {
				if ((this.inheritanceValue != null) && (this.inheritanceValue.Count > 0)) return true;
				return false;
			}
		}
		
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;
			if (this.inheritanceValue != null) foreach (var inheritanceItem in this.inheritanceValue) if (inheritanceItem != null) yield return inheritanceItem;
		}
	}
}
