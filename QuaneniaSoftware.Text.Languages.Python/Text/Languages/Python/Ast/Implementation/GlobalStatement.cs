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
		/// Represents a global statement.
		/// </summary>
		[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
		public class GlobalStatement : Statement {
			private IList<SimpleName> namesValue;	// Core.Ast.AstListProperty

			/// <summary>
			/// Gets the unique Id of this ast node type.
			/// </summary>
			public override Int32 Id { get { return PythonAstNodeId.GlobalStatement; } }

			/// <summary>
			/// Gets the list of child names.
			/// </summary>
			public IList<SimpleName> Names {
				get {
					if (namesValue == null)
						namesValue = new List<SimpleName>();
					return namesValue;
				}
			}
			
			/// <summary>
			/// Gets a value indicating whether the node currently has a child <see cref="GlobalStatement.Names"/>.
			/// </summary>
			public Boolean HasNames { get { return ((namesValue != null) && (namesValue.Count > 0)); } }
			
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
				if (namesValue != null) {
					foreach (IAstNode childNode in namesValue) {
						if (childNode != null)
							yield return childNode;
					}
				}
			}
		}
	}

	#endregion PythonReference1
}
