namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Diagnostics;
	using global::System.Diagnostics.CodeAnalysis;
	using global::System.Globalization;
	using global::System.Linq;
	using global::QuaneniaSoftware.Text;
	using global::QuaneniaSoftware.Text.Implementation;
	using global::QuaneniaSoftware.Text.Languages.JavaScript;
	using global::QuaneniaSoftware.Text.Languages.JavaScript.Ast;
	using global::QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation;
	using global::QuaneniaSoftware.Text.Parsing;
	using global::QuaneniaSoftware.Text.Parsing.Implementation;



	/// <summary>
	/// Represents a JavaScript function declaration AST node.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.1.581.0")]
	public class FunctionDeclaration : SourceElement {

		/// <summary>
		/// Any of these may be null; a null reference is simply left out of the child enumeration.
		/// </summary>
		private FunctionBody bodyValue;
		private SimpleName nameValue;
		private IList<ParameterDeclaration> parametersValue;


		/// <summary>
		/// Gets the unique ID of this AST node.
		/// </summary>
		/// <value>The unique ID of this AST node.</value>
		public override int Id {
			get {
				return JavaScriptAstNodeId.FunctionDeclaration;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="FunctionBody"/> AST node corresponding
		/// to the Body property.
		/// </summary>
		/// <value>The <see cref="FunctionBody"/> AST node corresponding to the Body property.</value>
		public FunctionBody Body {
			get {
				return this.bodyValue;
			}
			set {
				this.bodyValue = value;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="SimpleName"/> AST node corresponding
		/// to the Name property.
		/// </summary>
		/// <value>The <see cref="SimpleName"/> AST node corresponding to the Name property.</value>
		public SimpleName Name {
			get {
				return this.nameValue;
			}
			set {
				this.nameValue = value;
			}
		}

		/// <summary>
		/// Gets a <see cref="IList{T}"/> of <see cref="ParameterDeclaration"/> AST nodes corresponding
		/// to the Parameters property.
		/// </summary>
		/// <value>A <see cref="IList{T}"/> of <see cref="ParameterDeclaration"/> AST nodes corresponding to the Parameters property.</value>
		public IList<ParameterDeclaration> Parameters {
			get {
				// Reading Parameters always leaves a non-null list behind, even when the function
				// has no parameters.
				if (this.parametersValue == null)
					this.parametersValue = new List<ParameterDeclaration>();
				return this.parametersValue;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the <see cref="Parameters"/> property has any values.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the <see cref="Parameters"/> property has any values; otherwise, <see langword="false"/>.
		/// </value>
		public bool HasParameters {
			get {
				// Reads the field directly so an unread parameter list is never allocated just to
				// report that it is empty.
				if ((this.parametersValue != null) && (this.parametersValue.Count > 0))
					return true;
				return false;
			}
		}


		/// <summary>
		/// Returns an enumerator for the child AST nodes.
		/// </summary>
		/// <returns>An enumerator for the child AST nodes, where applicable.</returns>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			// Children are yielded in source order: base children, then the name, then each
			// non-null parameter, then the body. Tree walkers see them in this order.
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) {
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			}
			// Name may be null, so an unnamed function yields only its parameters and body.
			if (this.nameValue != null)
				yield return this.nameValue;
			if (this.parametersValue != null) {
				foreach (var childNode in this.parametersValue) {
					if (childNode != null)
						yield return childNode;
				}
			}
			if (this.bodyValue != null)
				yield return this.bodyValue;
		}
	}
}
