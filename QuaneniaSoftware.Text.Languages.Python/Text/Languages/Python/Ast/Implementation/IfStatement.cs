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
		/// Represents an if statement.
		/// </summary>
		[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
		public class IfStatement : Statement {
			private IList<IfStatementCondition> conditionsValue;	// Core.Ast.AstListProperty
			private Statement elseStatementValue;	// Core.Ast.AstObjectProperty

			/// <summary>
			/// Gets the unique Id of this ast node type.
			/// </summary>
			public override Int32 Id { get { return PythonAstNodeId.IfStatement; } }

			/// <summary>
			/// Gets the list of child conditions.
			/// </summary>
			public IList<IfStatementCondition> Conditions {
				get {
					if (conditionsValue == null)
						conditionsValue = new List<IfStatementCondition>();
					return conditionsValue;
				}
			}
			
			/// <summary>
			/// Gets a value indicating whether the node currently has a child <see cref="IfStatement.Conditions"/>.
			/// </summary>
			public Boolean HasConditions { get { return ((conditionsValue != null) && (conditionsValue.Count > 0)); } }
			
			/// <summary>
			/// Gets or sets the <see cref="IfStatement"/> <c>ElseStatement</c>.
			/// </summary>
			public Statement ElseStatement {
				get { return elseStatementValue; }
				set {
					elseStatementValue = value;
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
				if (conditionsValue != null) {
					foreach (IAstNode childNode in conditionsValue) {
						if (childNode != null)
							yield return childNode;
					}
				}
				if (elseStatementValue != null)
					yield return elseStatementValue;
			}
		}
	}

	#endregion PythonReference1
}
