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
		/// Represents an Python import statement.
		/// </summary>
		[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
		public class ImportStatement : Statement {
			private IList<BoundName> moduleNamesValue;	// Core.Ast.AstListProperty

			/// <summary>
			/// Gets the unique Id of this ast node type.
			/// </summary>
			public override Int32 Id { get { return PythonAstNodeId.ImportStatement; } }

			/// <summary>
			/// Gets the list of child module names.
			/// </summary>
			public IList<BoundName> ModuleNames {
				get {
					if (moduleNamesValue == null)
						moduleNamesValue = new List<BoundName>();
					return moduleNamesValue;
				}
			}
			
			/// <summary>
			/// Gets a value indicating whether the node currently has a child <see cref="ImportStatement.ModuleNames"/>.
			/// </summary>
			public Boolean HasModuleNames { get { return ((moduleNamesValue != null) && (moduleNamesValue.Count > 0)); } }
			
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
				if (moduleNamesValue != null) {
					foreach (IAstNode childNode in moduleNamesValue) {
						if (childNode != null)
							yield return childNode;
					}
				}
			}
		}
	}

	#endregion PythonReference1
}
