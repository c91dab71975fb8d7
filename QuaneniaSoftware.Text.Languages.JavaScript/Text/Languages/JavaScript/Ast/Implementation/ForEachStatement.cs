namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Parsing.Implementation;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.CodeDom.Compiler;
	
	#region ForEachStatement
	
	/// <summary>
	/// ForEachStatement
	/// </summary>
	[GeneratedCode("LanguageDesigner", "13.1.581.0")]
	public class ForEachStatement : Statement {

		#region Child Nodes
		private Statement childStatementValue;
		private Expression elementExpressionValue;
		private Expression enumerableExpressionValue;
		#endregion
		
		#region Id
		/// <summary>
		/// Gets the unique identifier for the parsing entity.
		/// </summary>
		/// <value>The unique identifier for the parsing entity.</value>
		public override int Id {
			get {
				return JavaScriptAstNodeId.ForEachStatement;
			}
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Gets or sets the ChildStatement.
		/// </summary>
		/// <value>The ChildStatement.</value>
		public Statement ChildStatement {
			get { return this.childStatementValue; }
			set { this.childStatementValue = value; }
		}
		
		/// <summary>
		/// Gets or sets the ElementExpression.
		/// </summary>
		/// <value>The ElementExpression.</value>
		public Expression ElementExpression {
			get { return this.elementExpressionValue; }
			set { this.elementExpressionValue = value; }
		}
		
		/// <summary>
		/// Gets or sets the EnumerableExpression.
		/// </summary>
		/// <value>The EnumerableExpression.</value>
		public Expression EnumerableExpression {
			get { return this.enumerableExpressionValue; }
			set { this.enumerableExpressionValue = value; }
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
			
			if (this.elementExpressionValue != null)
				yield return this.elementExpressionValue;
			if (this.enumerableExpressionValue != null)
				yield return this.enumerableExpressionValue;
			if (this.childStatementValue != null)
				yield return this.childStatementValue;
		}
		#endregion
		
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="ForEachStatement"/> class.
		/// </summary>
		public ForEachStatement() {
		}
		#endregion
	}
	#endregion
}
