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
		/// Defines a Python list expression.
		/// </summary>
		[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
		public class ListExpression : Expression {
			private IList<Expression> itemsValue;	// Core.Ast.AstListProperty

			/// <summary>
			/// Gets the unique Id of this ast node type.
			/// </summary>
			public override Int32 Id { get { return PythonAstNodeId.ListExpression; } }

			/// <summary>
			/// Gets the list of child item expressions.
			/// </summary>
			public IList<Expression> Items {
				get {
					if (itemsValue == null)
						itemsValue = new List<Expression>();
					return itemsValue;
				}
			}
			
			/// <summary>
			/// Gets a value indicating whether the node currently has a child <see cref="ListExpression.Items"/>.
			/// </summary>
			public Boolean HasItems { get { return ((itemsValue != null) && (itemsValue.Count > 0)); } }
			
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
				if (itemsValue != null) {
					foreach (IAstNode childNode in itemsValue) {
						if (childNode != null)
							yield return childNode;
					}
				}
			}
		}
	}

	#endregion PythonReference1
}
