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
	/// Represents a JavaScript invocation expression AST node.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.1.581.0")]
	public class InvocationExpression : Expression {

		/// <summary>
		/// Stays null for a call with no arguments until Arguments is read.
		/// </summary>
		private IList<Argument> argumentsValue;
		private Expression targetExpressionValue;


		/// <summary>
		/// Gets the unique ID of this AST node.
		/// </summary>
		/// <value>The unique ID of this AST node.</value>
		public override int Id {
			get {
				return JavaScriptAstNodeId.InvocationExpression;
			}
		}

		/// <summary>
		/// Gets a <see cref="IList{T}"/> of <see cref="Argument"/> AST nodes corresponding
		/// to the Arguments property.
		/// </summary>
		/// <value>A <see cref="IList{T}"/> of <see cref="Argument"/> AST nodes corresponding to the Arguments property.</value>
		public IList<Argument> Arguments {
			get {
				// Reading Arguments always yields a writable list, creating it on first access.
				if (this.argumentsValue == null)
					this.argumentsValue = new List<Argument>();
				return this.argumentsValue;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the <see cref="Arguments"/> property has any values.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the <see cref="Arguments"/> property has any values; otherwise, <see langword="false"/>.
		/// </value>
		public bool HasArguments {
			get {
				// Reports emptiness without allocating, unlike reading Arguments.
				if ((this.argumentsValue != null) && (this.argumentsValue.Count > 0))
					return true;
				return false;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="Expression"/> AST node corresponding
		/// to the TargetExpression property.
		/// </summary>
		/// <value>The <see cref="Expression"/> AST node corresponding to the TargetExpression property.</value>
		public Expression TargetExpression {
			get {
				return this.targetExpressionValue;
			}
			set {
				this.targetExpressionValue = value;
			}
		}


		/// <summary>
		/// Returns an enumerator for the child AST nodes.
		/// </summary>
		/// <returns>An enumerator for the child AST nodes, where applicable.</returns>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			// The target is yielded before the arguments, matching the order in the source, and
			// null arguments are skipped.
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) {
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			}
			if (this.targetExpressionValue != null)
				yield return this.targetExpressionValue;
			if (this.argumentsValue != null) {
				foreach (var childNode in this.argumentsValue) {
					if (childNode != null)
						yield return childNode;
				}
			}
		}
	}
}
