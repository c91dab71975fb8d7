using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
	/// <summary>
	/// Represents the base class for a decorable declaration.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class DeclarationBase : Statement {
		private BlockStatement bodyValue;
		private System.Collections.Generic.IList<Decorator> decoratorsValue;
		private SimpleName nameValue;
		
		/// <summary>
		/// Gets the id of the node.
		/// </summary>
		/// <value>The unique numeric id of the node.</value>
		/// <remarks>This integer value can be used in optimized switch statement using the <see cref="IAstNode.Id"/> property to get the id without requiring a type cast.</remarks>
		public override int Id {
			get {
				return PythonAstNodeId.DeclarationBase;
			}
		}
		
		/// <summary>
		/// Gets or sets the body.
		/// </summary>
		/// <value>The body.</value>
		public BlockStatement Body {
			get {
				return this.bodyValue;
			}
			set {
				this.bodyValue = value;
			}
		}
		
		/// <summary>
		/// Gets the collection of decorators.
		/// </summary>
		/// <value>The collection of decorators.</value>
		/// <exception cref="ArgumentNullException">An attempt is made to add a <see langword="null"/> reference to the list.</exception>
		public System.Collections.Generic.IList<Decorator> Decorators {
			get {
				if (this.decoratorsValue == null) this.decoratorsValue = new System.Collections.Generic.List<Decorator>();
				return this.decoratorsValue;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether there is at least one item in the collection of <see cref="Decorators"/>.
		/// </summary>
		/// <value><see langword="true"/> when the number of items in the collection of <see cref="Decorators"/> is greater than zero; otherwise, <see langword="false"/>.</value>
		public bool HasDecorators {
			get {
				if ((this.decoratorsValue != null) && (this.decoratorsValue.Count > 0)) return true;
				return false;
			}
		}
		
		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		public SimpleName Name {
			get {
				return this.nameValue;
			}
			set {
				this.nameValue = value;
			}
		}
		
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;
			if (this.nameValue != null) yield return this.nameValue;
			if (this.decoratorsValue != null) foreach (var decorator in this.decoratorsValue) if (decorator != null) yield return decorator;
			if (this.bodyValue != null) yield return this.bodyValue;
		}
	}
}
