namespace QuaneniaSoftware.Text.Languages.Python {
	using QuaneniaSoftware.Text;
	using QuaneniaSoftware.Text.Lexing;
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Parsing.Implementation;
	using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
	using System;
	using System.Collections.Generic;
	using System.CodeDom.Compiler;

	#region PythonReference1

	namespace Ast.Implementation {
		/// <summary>
		/// Represents a literal expression.
		/// </summary>
		[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
		public class LiteralExpression : Expression {
			private LiteralExpressionKind kindValue;	// Core.Ast.AstProperty
			private String stringValueValue;	// Core.Ast.AstProperty

			/// <summary>
			/// Gets the unique Id of this ast node type.
			/// </summary>
			public override Int32 Id { get { return PythonAstNodeId.LiteralExpression; } }

			/// <summary>
			/// Gets or sets the <see cref="LiteralExpression"/> <c>Kind</c>.
			/// </summary>
			public LiteralExpressionKind Kind {
				get { return kindValue; }
				set {
					kindValue = value;
				}
			}

			/// <summary>
			/// Gets or sets the <see cref="LiteralExpression"/> <c>StringValue</c> property.
			/// </summary>
			public String StringValue {
				get { return stringValueValue; }
				set {
					stringValueValue = value;
				}
			}
		}
	}

	#endregion PythonReference1
}
