namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Parsing.Implementation;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.CodeDom.Compiler;
	
	#region ExpressionStatement
	
	/// <summary>
	/// ExpressionStatement
	/// </summary>
	[GeneratedCode("LanguageDesigner", "13.1.581.0")]
	public class ExpressionStatement : Statement {

		#region Child Nodes
		private Expression expressionValue;
		#endregion
		
		#region Id
		/// <summary>
		/// Gets the unique identifier for the parsing entity.
		/// </summary>
		/// <value>The unique identifier for the parsing entity.</value>
		public override int Id {
			get {
				return JavaScriptAstNodeId.ExpressionStatement;
			}
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Gets or sets the Expression.
		/// </summary>
		/// <value>The Expression.</value>
		public Expression Expression {
			get { return this.expressionValue; }
			set { this.expressionValue = value; }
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
			
			if (this.expressionValue != null)
				yield return this.expressionValue;
		}
		#endregion
		
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="ExpressionStatement"/> class.
		/// </summary>
		public ExpressionStatement() {
		}
		#endregion
	}
	#endregion
}
