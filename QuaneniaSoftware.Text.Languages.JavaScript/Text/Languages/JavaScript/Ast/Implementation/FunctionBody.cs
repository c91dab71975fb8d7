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
	/// Represents a JavaScript function body AST node.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.1.581.0")]
	public class FunctionBody : AstNodeBase {

		/// <summary>
		/// Stays null until SourceElements is first read, so a body with no elements allocates no
		/// list.
		/// </summary>
		private IList<SourceElement> sourceElementsValue;


		/// <summary>
		/// Gets the unique ID of this AST node.
		/// </summary>
		/// <value>The unique ID of this AST node.</value>
		public override int Id {
			get {
				return JavaScriptAstNodeId.FunctionBody;
			}
		}

		/// <summary>
		/// Gets a <see cref="IList{T}"/> of <see cref="SourceElement"/> AST nodes corresponding
		/// to the SourceElements property.
		/// </summary>
		/// <value>A <see cref="IList{T}"/> of <see cref="SourceElement"/> AST nodes corresponding to the SourceElements property.</value>
		public IList<SourceElement> SourceElements {
			get {
				// Lazily creates the list on first access so callers can add to it without a null
				// check; reading this property therefore always allocates.
				if (this.sourceElementsValue == null)
					this.sourceElementsValue = new List<SourceElement>();
				return this.sourceElementsValue;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the <see cref="SourceElements"/> property has any values.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the <see cref="SourceElements"/> property has any values; otherwise, <see langword="false"/>.
		/// </value>
		public bool HasSourceElements {
			get {
				// Tests the field rather than SourceElements so that asking the question never
				// allocates an empty list.
				if ((this.sourceElementsValue != null) && (this.sourceElementsValue.Count > 0))
					return true;
				return false;
			}
		}


		/// <summary>
		/// Returns an enumerator for the child AST nodes.
		/// </summary>
		/// <returns>An enumerator for the child AST nodes, where applicable.</returns>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			// Base children come first, then source elements in list order; null entries in the
			// list are skipped rather than yielded.
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) {
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			}
			if (this.sourceElementsValue != null) {
				foreach (var childNode in this.sourceElementsValue) {
					if (childNode != null)
						yield return childNode;
				}
			}
		}
	}
}
