namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Parsing.Implementation;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.CodeDom.Compiler;
	
	#region CompilationUnit
	
	/// <summary>
	/// CompilationUnit
	/// </summary>
	[GeneratedCode("LanguageDesigner", "13.1.581.0")]
	public class CompilationUnit : AstNodeBase {

		#region Child Nodes
		private IList<SourceElement> sourceElementsValue;
		#endregion
		
		#region Id
		/// <summary>
		/// Gets the unique identifier for the parsing entity.
		/// </summary>
		/// <value>The unique identifier for the parsing entity.</value>
		public override int Id {
			get {
				return JavaScriptAstNodeId.CompilationUnit;
			}
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Gets the SourceElements.
		/// </summary>
		/// <value>The SourceElements.</value>
		public IList<SourceElement> SourceElements {
			get {
				if (this.sourceElementsValue == null)
					this.sourceElementsValue = new List<SourceElement>();
				return this.sourceElementsValue; 
			}
		}
		
		/// <summary>
		/// Gets whether the SourceElements element has any children.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the SourceElements element has at least one child; otherwise, <see langword="false"/>.
		/// </value>
		public bool HasSourceElements {
			get {
				if ((this.sourceElementsValue != null) && (this.sourceElementsValue.Count > 0))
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
			
			if (this.sourceElementsValue != null) {
				foreach (SourceElement element in this.sourceElementsValue) {
					if (element != null)
						yield return element;
				}
			}
		}
		#endregion
		
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="CompilationUnit"/> class.
		/// </summary>
		public CompilationUnit() {
		}
		#endregion
	}
	#endregion
}
