namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Parsing.Implementation;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.CodeDom.Compiler;
	
	#region ForStatement
	
	/// <summary>
	/// ForStatement
	/// </summary>
	[GeneratedCode("LanguageDesigner", "13.1.581.0")]
	public class ForStatement : Statement {

		#region Child Nodes
		private Statement childStatementValue;
		private Expression conditionExpressionValue;
		private Expression initializerExpressionValue;
		private Expression iteratorExpressionValue;
		#endregion
		
		#region Id
		/// <summary>
		/// Gets the unique identifier for the parsing entity.
		/// </summary>
		/// <value>The unique identifier for the parsing entity.</value>
		public override int Id {
			get {
				return JavaScriptAstNodeId.ForStatement;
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
		
		/// <summary>
		/// Gets or sets the InitializerExpression.
		/// </summary>
		/// <value>The InitializerExpression.</value>
		public Expression InitializerExpression {
			get { return this.initializerExpressionValue; }
			set { this.initializerExpressionValue = value; }
		}
		
		/// <summary>
		/// Gets or sets the IteratorExpression.
		/// </summary>
		/// <value>The IteratorExpression.</value>
		public Expression IteratorExpression {
			get { return this.iteratorExpressionValue; }
			set { this.iteratorExpressionValue = value; }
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
			
			if (this.initializerExpressionValue != null)
				yield return this.initializerExpressionValue;
			if (this.conditionExpressionValue != null)
				yield return this.conditionExpressionValue;
			if (this.iteratorExpressionValue != null)
				yield return this.iteratorExpressionValue;
			if (this.childStatementValue != null)
				yield return this.childStatementValue;
		}
		#endregion
		
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="ForStatement"/> class.
		/// </summary>
		public ForStatement() {
		}
		#endregion
	}
	#endregion
}
