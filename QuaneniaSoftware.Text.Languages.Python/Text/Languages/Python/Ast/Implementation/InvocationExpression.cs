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
		/// Represents an invocation expression.
		/// </summary>
		[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
		public class InvocationExpression : Expression {
			private IList<Argument> argumentsValue;	// Core.Ast.AstListProperty
			private Expression targetExpressionValue;	// Core.Ast.AstObjectProperty

			/// <summary>
			/// Gets the unique Id of this ast node type.
			/// </summary>
			public override Int32 Id { get { return PythonAstNodeId.InvocationExpression; } }

			/// <summary>
			/// Gets the list of child arguments.
			/// </summary>
			public IList<Argument> Arguments {
				get {
					if (argumentsValue == null)
						argumentsValue = new List<Argument>();
					return argumentsValue;
				}
			}
			
			/// <summary>
			/// Gets a value indicating whether the node currently has a child <see cref="InvocationExpression.Arguments"/>.
			/// </summary>
			public Boolean HasArguments { get { return ((argumentsValue != null) && (argumentsValue.Count > 0)); } }

			/// <summary>
			/// Gets or sets the <see cref="InvocationExpression"/> <c>TargetExpression</c>.
			/// </summary>
			public Expression TargetExpression {
				get { return targetExpressionValue; }
				set {
					targetExpressionValue = value;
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
				if (targetExpressionValue != null)
					yield return targetExpressionValue;
				if (argumentsValue != null) {
					foreach (IAstNode childNode in argumentsValue) {
						if (childNode != null)
							yield return childNode;
					}
				}
			}
		}
	}

	#endregion PythonReference1
}
