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
		/// Represents a key value expression.
		/// </summary>
		[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
		public class KeyValueExpression : Expression {
			private Expression keyExpressionValue;	// Core.Ast.AstObjectProperty
			private Expression valueExpressionValue;	// Core.Ast.AstObjectProperty

			/// <summary>
			/// Gets the unique Id of this ast node type.
			/// </summary>
			public override Int32 Id { get { return PythonAstNodeId.KeyValueExpression; } }

			/// <summary>
			/// Gets or sets the <see cref="KeyValueExpression"/> <c>KeyExpression</c>.
			/// </summary>
			public Expression KeyExpression {
				get { return keyExpressionValue; }
				set {
					keyExpressionValue = value;
				}
			}

			/// <summary>
			/// Gets or sets the <see cref="KeyValueExpression"/> <c>ValueExpression</c>.
			/// </summary>
			public Expression ValueExpression {
				get { return valueExpressionValue; }
				set {
					valueExpressionValue = value;
				}
			}

			/// <summary>
			/// Returns an enumerator to iterate the child nodes of this node.
			/// </summary>
			/// <returns>An enumerator to iterate the child nodes of this node.</returns>
			protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
				IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
				if (baseEnumerator != null) {
					while (baseEnumerator.MoveNext())
						yield return baseEnumerator.Current;
				}
				if (keyExpressionValue != null)
					yield return keyExpressionValue;
				if (valueExpressionValue != null)
					yield return valueExpressionValue;
			}
		}
	}

	#endregion PythonReference1
}
