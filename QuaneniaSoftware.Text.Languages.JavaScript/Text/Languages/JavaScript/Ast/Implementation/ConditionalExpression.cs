namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Parsing.Implementation;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.CodeDom.Compiler;
	
	#region ConditionalExpression
	
	/// <summary>
	/// ConditionalExpression
	/// </summary>
	[GeneratedCode("LanguageDesigner", "13.1.581.0")]
	public class ConditionalExpression : Expression {

		#region Child Nodes
		private Expression conditionExpressionValue;
		private Expression falseExpressionValue;
		private Expression trueExpressionValue;
		#endregion
		
		#region Id
		/// <summary>
		/// Gets the unique identifier for the parsing entity.
		/// </summary>
		/// <value>The unique identifier for the parsing entity.</value>
		public override int Id {
			get {
				return JavaScriptAstNodeId.ConditionalExpression;
			}
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Gets or sets the ConditionExpression.
		/// </summary>
		/// <value>The ConditionExpression.</value>
		public Expression ConditionExpression {
			get { return this.conditionExpressionValue; }
			set { this.conditionExpressionValue = value; }
		}
		
		/// <summary>
		/// Gets or sets the FalseExpression.
		/// </summary>
		/// <value>The FalseExpression.</value>
		public Expression FalseExpression {
			get { return this.falseExpressionValue; }
			set { this.falseExpressionValue = value; }
		}
		
		/// <summary>
		/// Gets or sets the TrueExpression.
		/// </summary>
		/// <value>The TrueExpression.</value>
		public Expression TrueExpression {
			get { return this.trueExpressionValue; }
			set { this.trueExpressionValue = value; }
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
			if (this.trueExpressionValue != null)
				yield return this.trueExpressionValue;
			if (this.falseExpressionValue != null)
				yield return this.falseExpressionValue;
		}
		#endregion
		
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="ConditionalExpression"/> class.
		/// </summary>
		public ConditionalExpression() {
		}
		#endregion
	}
	#endregion
}
