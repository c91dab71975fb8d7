namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Parsing.Implementation;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	
	#region Argument
	
	/// <summary>
	/// Argument
	/// </summary>
	[GeneratedCode("LanguageDesigner", "13.1.581.0")]
	public class Argument : AstNodeBase {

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
				return JavaScriptAstNodeId.Argument;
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
		/// Initializes a new instance of the <see cref="Argument"/> class.
		/// </summary>
		public Argument() {
		}
		#endregion
	}
	#endregion
}
