namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Parsing.Implementation;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.CodeDom.Compiler;
	
	#region BlockStatement
	
	/// <summary>
	/// BlockStatement
	/// </summary>
	[GeneratedCode("LanguageDesigner", "13.1.581.0")]
	public class BlockStatement : Statement {

		#region Child Nodes
		private IList<Statement> childStatementsValue;
		#endregion
		
		#region Id
		/// <summary>
		/// Gets the unique identifier for the parsing entity.
		/// </summary>
		/// <value>The unique identifier for the parsing entity.</value>
		public override int Id {
			get {
				return JavaScriptAstNodeId.BlockStatement;
			}
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Gets the ChildStatements.
		/// </summary>
		/// <value>The ChildStatements.</value>
		public IList<Statement> ChildStatements {
			get {
				if (this.childStatementsValue == null)
					this.childStatementsValue = new List<Statement>();
				return this.childStatementsValue; 
			}
		}
		
		/// <summary>
		/// Gets whether the ChildStatements element has any children.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the ChildStatements element has at least one child; otherwise, <see langword="false"/>.
		/// </value>
		public bool HasChildStatements {
			get {
				if ((this.childStatementsValue != null) && (this.childStatementsValue.Count > 0))
					return true;
				return false;
			}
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
			
			if (this.childStatementsValue != null) {
				foreach (Statement element in this.childStatementsValue) {
					if (element != null)
						yield return element;
				}
			}
		}
		#endregion
		
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="BlockStatement"/> class.
		/// </summary>
		public BlockStatement() {
		}
		#endregion
	}
	#endregion
}
