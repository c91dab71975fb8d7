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
	/// Represents a JavaScript labeled statement AST node.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.1.581.0")]
	public class LabeledStatement : Statement {

		/// <summary>
		/// Either part may be null; only the parts that are set are enumerated.
		/// </summary>
		private Statement childStatementValue;
		private SimpleName labelValue;


		/// <summary>
		/// Gets the unique ID of this AST node.
		/// </summary>
		/// <value>The unique ID of this AST node.</value>
		public override int Id {
			get {
				return JavaScriptAstNodeId.LabeledStatement;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="Statement"/> AST node corresponding
		/// to the ChildStatement property.
		/// </summary>
		/// <value>The <see cref="Statement"/> AST node corresponding to the ChildStatement property.</value>
		public Statement ChildStatement {
			get {
				return this.childStatementValue;
			}
			set {
				this.childStatementValue = value;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="SimpleName"/> AST node corresponding
		/// to the Label property.
		/// </summary>
		/// <value>The <see cref="SimpleName"/> AST node corresponding to the Label property.</value>
		public SimpleName Label {
			get {
				return this.labelValue;
			}
			set {
				this.labelValue = value;
			}
		}


		/// <summary>
		/// Returns an enumerator for the child AST nodes.
		/// </summary>
		/// <returns>An enumerator for the child AST nodes, where applicable.</returns>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			// The label is yielded before the labeled statement, following source order.
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) {
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			}
			// A missing label is skipped, so the child statement can be the only child.
			if (this.labelValue != null)
				yield return this.labelValue;
			if (this.childStatementValue != null)
				yield return this.childStatementValue;
		}
	}
}
