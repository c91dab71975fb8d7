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
	/// Represents a JavaScript literal expression AST node.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.1.581.0")]
	public class LiteralExpression : Expression {

		/// <summary>
		/// Kind starts as the enum's default value until set. Nothing ties it to StringValue, so
		/// the two can disagree.
		/// </summary>
		private LiteralExpressionKind kindValue;
		/// <summary>
		/// This node has no child nodes, so its content lives only in these two fields, and
		/// StringValue may be null.
		/// </summary>
		private string stringValueValue;


		/// <summary>
		/// Gets the unique ID of this AST node.
		/// </summary>
		/// <value>The unique ID of this AST node.</value>
		public override int Id {
			get {
				return JavaScriptAstNodeId.LiteralExpression;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="LiteralExpressionKind"/> corresponding
		/// to the Kind property.
		/// </summary>
		/// <value>The <see cref="LiteralExpressionKind"/> corresponding to the Kind property.</value>
		public LiteralExpressionKind Kind {
			get {
				return this.kindValue;
			}
			set {
				this.kindValue = value;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="String"/> corresponding
		/// to the StringValue property.
		/// </summary>
		/// <value>The <see cref="String"/> corresponding to the StringValue property.</value>
		public string StringValue {
			get {
				return this.stringValueValue;
			}
			set {
				this.stringValueValue = value;
			}
		}
	}
}
