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
		/// Represents a lambda expression.
		/// </summary>
		[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
		public class LambdaExpression : Expression {
			private Expression childExpressionValue;	// Core.Ast.AstObjectProperty
			private IList<Parameter> parametersValue;	// Core.Ast.AstListProperty

			/// <summary>
			/// Gets the unique Id of this ast node type.
			/// </summary>
			public override Int32 Id { get { return PythonAstNodeId.LambdaExpression; } }

			/// <summary>
			/// Gets or sets the <see cref="LambdaExpression"/> <c>ChildExpression</c>.
			/// </summary>
			public Expression ChildExpression {
				get { return childExpressionValue; }
				set {
					childExpressionValue = value;
				}
			}

			/// <summary>
			/// Gets the list of child parameters.
			/// </summary>
			public IList<Parameter> Parameters {
				get {
					if (parametersValue == null)
						parametersValue = new List<Parameter>();
					return parametersValue;
				}
			}
			
			/// <summary>
			/// Gets a value indicating whether the node currently has a child <see cref="LambdaExpression.Parameters"/>.
			/// </summary>
			public Boolean HasParameters { get { return ((parametersValue != null) && (parametersValue.Count > 0)); } }
			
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
				if (parametersValue != null) {
					foreach (IAstNode childNode in parametersValue) {
						if (childNode != null)
							yield return childNode;
					}
				}
				if (childExpressionValue != null)
					yield return childExpressionValue;
			}
		}
	}

	#endregion PythonReference1
}
