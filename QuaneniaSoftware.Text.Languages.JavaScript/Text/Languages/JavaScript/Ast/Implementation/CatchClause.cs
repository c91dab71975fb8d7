namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Parsing.Implementation;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.CodeDom.Compiler;
	
	#region CatchClause
	
	/// <summary>
	/// CatchClause
	/// </summary>
	[GeneratedCode("LanguageDesigner", "13.1.581.0")]
	public class CatchClause : AstNodeBase {

		#region Child Nodes
		private BlockStatement catchBlockValue;
		private VariableDeclaration variableDeclarationValue;
		#endregion
		
		#region Id
		/// <summary>
		/// Gets the unique identifier for the parsing entity.
		/// </summary>
		/// <value>The unique identifier for the parsing entity.</value>
		public override int Id {
			get {
				return JavaScriptAstNodeId.CatchClause;
			}
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Gets or sets the CatchBlock.
		/// </summary>
		/// <value>The CatchBlock.</value>
		public BlockStatement CatchBlock {
			get { return this.catchBlockValue; }
			set { this.catchBlockValue = value; }
		}
		
		/// <summary>
		/// Gets or sets the VariableDeclaration.
		/// </summary>
		/// <value>The VariableDeclaration.</value>
		public VariableDeclaration VariableDeclaration {
			get { return this.variableDeclarationValue; }
			set { this.variableDeclarationValue = value; }
		}
		#endregion

		#region GetChildrenEnumerator
		/// <summary>
		/// Gets the child AST nodes.
		/// </summary>
		/// <returns>The child AST nodes.</returns>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) {
				while (baseEnumerator.MoveNext())
					yield return (QuaneniaSoftware.Text.Parsing.IAstNode)baseEnumerator.Current;
			}
			
			if (this.variableDeclarationValue != null)
				yield return this.variableDeclarationValue;
			if (this.catchBlockValue != null)
				yield return this.catchBlockValue;
		}
		#endregion
		
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="CatchClause"/> class.
		/// </summary>
		public CatchClause() {
		}
		#endregion
	}
	#endregion
}
