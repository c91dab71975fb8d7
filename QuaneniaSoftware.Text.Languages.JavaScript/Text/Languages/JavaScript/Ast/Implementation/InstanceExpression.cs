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
	/// Represents a JavaScript instance expression AST node.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.1.581.0")]
	public class InstanceExpression : Expression {

		/// <summary>
		/// Gets the unique ID of this AST node.
		/// </summary>
		/// <value>The unique ID of this AST node.</value>
		public override int Id {
			// This node has no properties or children of its own beyond what the base supplies;
			// only its ID distinguishes it.
			get {
				return JavaScriptAstNodeId.InstanceExpression;
			}
		}
	}
}
