namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Parsing.Implementation;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.CodeDom.Compiler;
	
	#region DoStatement
	
	/// <summary>
	/// DoStatement
	/// </summary>
	[GeneratedCode("LanguageDesigner", "13.1.581.0")]
	public class DoStatement : Statement {

		#region Child Nodes
		private Statement childStatementValue;
		private Expression conditionExpressionValue;
		#endregion
		
		#region Id
		/// <summary>
		/// Gets the unique identifier for the parsing entity.
		/// </summary>
		/// <value>The unique identifier for the parsing entity.</value>
		public override int Id {
			get {
				return JavaScriptAstNodeId.DoStatement;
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
		/// Gets or sets the ConditionExpression.
		/// </summary>
		/// <value>The ConditionExpression.</value>
		public Expression ConditionExpression {
			get { return this.conditionExpressionValue; }
			set { this.conditionExpressionValue = value; }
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
			
			if (this.conditionExpressionValue != null)
				yield return this.conditionExpressionValue;
			if (this.childStatementValue != null)
				yield return this.childStatementValue;
		}
		#endregion
		
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="DoStatement"/> class.
		/// </summary>
		public DoStatement() {
		}
		#endregion
	}
	#endregion
}
