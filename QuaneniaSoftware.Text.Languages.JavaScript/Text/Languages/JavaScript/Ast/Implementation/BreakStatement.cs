namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Parsing.Implementation;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.CodeDom.Compiler;
	
	#region BreakStatement
	
	/// <summary>
	/// BreakStatement
	/// </summary>
	[GeneratedCode("LanguageDesigner", "13.1.581.0")]
	public class BreakStatement : Statement {

		#region Child Nodes
		private SimpleName labelValue;
		#endregion
		
		#region Id
		/// <summary>
		/// Gets the unique identifier for the parsing entity.
		/// </summary>
		/// <value>The unique identifier for the parsing entity.</value>
		public override int Id {
			get {
				return JavaScriptAstNodeId.BreakStatement;
			}
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Gets or sets the Label.
		/// </summary>
		/// <value>The Label.</value>
		public SimpleName Label {
			get { return this.labelValue; }
			set { this.labelValue = value; }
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
			
			if (this.labelValue != null)
				yield return this.labelValue;
		}
		#endregion
		
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="BreakStatement"/> class.
		/// </summary>
		public BreakStatement() {
		}
		#endregion
	}
	#endregion
}
