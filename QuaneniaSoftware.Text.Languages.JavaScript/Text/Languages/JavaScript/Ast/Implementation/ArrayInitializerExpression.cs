namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Parsing.Implementation;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.CodeDom.Compiler;
	
	#region ArrayInitializerExpression
	
	/// <summary>
	/// ArrayInitializerExpression
	/// </summary>
	[GeneratedCode("LanguageDesigner", "13.1.581.0")]
	public class ArrayInitializerExpression : Expression {

		#region Child Nodes
		private IList<Expression> initializersValue;
		#endregion
		
		#region Id
		/// <summary>
		/// Gets the unique identifier for the parsing entity.
		/// </summary>
		/// <value>The unique identifier for the parsing entity.</value>
		public override int Id {
			get {
				return JavaScriptAstNodeId.ArrayInitializerExpression;
			}
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Gets the Initializers.
		/// </summary>
		/// <value>The Initializers.</value>
		public IList<Expression> Initializers {
			get {
				if (this.initializersValue == null)
					this.initializersValue = new List<Expression>();
				return this.initializersValue; 
			}
		}
		
		/// <summary>
		/// Gets whether the Initializers element has any children.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the Initializers element has at least one child; otherwise, <see langword="false"/>.
		/// </value>
		public bool HasInitializers {
			get {
				if ((this.initializersValue != null) && (this.initializersValue.Count > 0))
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
			
			if (this.initializersValue != null) {
				foreach (Expression element in this.initializersValue) {
					if (element != null)
						yield return element;
				}
			}
		}
		#endregion
		
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="ArrayInitializerExpression"/> class.
		/// </summary>
		public ArrayInitializerExpression() {
		}
		#endregion
	}
	#endregion
}
