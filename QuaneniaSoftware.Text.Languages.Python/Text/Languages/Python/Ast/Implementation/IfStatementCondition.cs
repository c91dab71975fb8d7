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
		/// Represents a condition along with corresponding statement for an if statement.
		/// </summary>
		[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
		public class IfStatementCondition : AstNodeBase {
			private Expression conditionExpressionValue;	// Core.Ast.AstObjectProperty
			private Statement statementValue;	// Core.Ast.AstObjectProperty

			/// <summary>
			/// Gets the unique Id of this ast node type.
			/// </summary>
			public override Int32 Id { get { return PythonAstNodeId.IfStatementCondition; } }

			/// <summary>
			/// Gets or sets the <see cref="IfStatementCondition"/> <c>ConditionExpression</c>.
			/// </summary>
			public Expression ConditionExpression {
				get { return conditionExpressionValue; }
				set {
					conditionExpressionValue = value;
				}
			}

			/// <summary>
			/// Gets or sets the <see cref="IfStatementCondition"/> <c>Statement</c>.
			/// </summary>
			public Statement Statement {
				get { return statementValue; }
				set {
					statementValue = value;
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
				if (conditionExpressionValue != null)
					yield return conditionExpressionValue;
				if (statementValue != null)
					yield return statementValue;
			}
		}
	}

	#endregion PythonReference1
}
