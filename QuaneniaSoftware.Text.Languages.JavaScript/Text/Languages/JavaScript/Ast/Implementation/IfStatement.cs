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
	/// Represents a JavaScript if statement AST node.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.1.581.0")]
	public class IfStatement : Statement {

		/// <summary>
		/// FalseStatement is null when there is no else branch; the enumeration simply omits it.
		/// </summary>
		private Expression conditionExpressionValue;
		private Statement falseStatementValue;
		private Statement trueStatementValue;


		/// <summary>
		/// Gets the unique ID of this AST node.
		/// </summary>
		/// <value>The unique ID of this AST node.</value>
		public override int Id {
			get {
				return JavaScriptAstNodeId.IfStatement;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="Expression"/> AST node corresponding
		/// to the ConditionExpression property.
		/// </summary>
		/// <value>The <see cref="Expression"/> AST node corresponding to the ConditionExpression property.</value>
		public Expression ConditionExpression {
			get {
				return this.conditionExpressionValue;
			}
			set {
				this.conditionExpressionValue = value;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="Statement"/> AST node corresponding
		/// to the FalseStatement property.
		/// </summary>
		/// <value>The <see cref="Statement"/> AST node corresponding to the FalseStatement property.</value>
		public Statement FalseStatement {
			get {
				return this.falseStatementValue;
			}
			set {
				this.falseStatementValue = value;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="Statement"/> AST node corresponding
		/// to the TrueStatement property.
		/// </summary>
		/// <value>The <see cref="Statement"/> AST node corresponding to the TrueStatement property.</value>
		public Statement TrueStatement {
			get {
				return this.trueStatementValue;
			}
			set {
				this.trueStatementValue = value;
			}
		}


		/// <summary>
		/// Returns an enumerator for the child AST nodes.
		/// </summary>
		/// <returns>An enumerator for the child AST nodes, where applicable.</returns>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			// The order condition, true branch, false branch mirrors the source text; consumers
			// that walk children rely on it.
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) {
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			}
			// Each part is checked for null separately, so an incomplete node still enumerates
			// whatever parts are set.
			if (this.conditionExpressionValue != null)
				yield return this.conditionExpressionValue;
			if (this.trueStatementValue != null)
				yield return this.trueStatementValue;
			if (this.falseStatementValue != null)
				yield return this.falseStatementValue;
		}
	}
}
