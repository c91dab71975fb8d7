namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Parsing.Implementation;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.CodeDom.Compiler;
	
	#region BinaryOperatorExpression
	
	/// <summary>
	/// BinaryOperatorExpression
	/// </summary>
	[GeneratedCode("LanguageDesigner", "13.1.581.0")]
	public class BinaryOperatorExpression : Expression {

		#region Child Nodes
		private Expression leftExpressionValue;
		private OperatorKind operatorValue;
		private Expression rightExpressionValue;
		#endregion
		
		#region Id
		/// <summary>
		/// Gets the unique identifier for the parsing entity.
		/// </summary>
		/// <value>The unique identifier for the parsing entity.</value>
		public override int Id {
			get {
				return JavaScriptAstNodeId.BinaryOperatorExpression;
			}
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Gets or sets the LeftExpression.
		/// </summary>
		/// <value>The LeftExpression.</value>
		public Expression LeftExpression {
			get { return this.leftExpressionValue; }
			set { this.leftExpressionValue = value; }
		}
		
		/// <summary>
		/// Gets or sets the Operator.
		/// </summary>
		/// <value>The Operator.</value>
		public OperatorKind Operator {
			get { return this.operatorValue; }
			set { this.operatorValue = value; }
		}
		
		/// <summary>
		/// Gets or sets the RightExpression.
		/// </summary>
		/// <value>The RightExpression.</value>
		public Expression RightExpression {
			get { return this.rightExpressionValue; }
			set { this.rightExpressionValue = value; }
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
			
			if (this.leftExpressionValue != null)
				yield return this.leftExpressionValue;
			if (this.rightExpressionValue != null)
				yield return this.rightExpressionValue;
		}
		#endregion
		
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="BinaryOperatorExpression"/> class.
		/// </summary>
		public BinaryOperatorExpression() {
		}
		#endregion
	}
	#endregion
}
