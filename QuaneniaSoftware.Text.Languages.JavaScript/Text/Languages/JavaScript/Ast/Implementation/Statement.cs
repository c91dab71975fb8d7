namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Parsing.Implementation;
	using System.Diagnostics.CodeAnalysis;
	using System.CodeDom.Compiler;
	
	#region SourceElement
	
	/// <summary>
	/// SourceElement
	/// </summary>
	[GeneratedCode("LanguageDesigner", "13.1.581.0")]
	public class SourceElement : AstNodeBase {
		
		#region Id
		/// <summary>
		/// Gets the unique identifier for the parsing entity.
		/// </summary>
		/// <value>The unique identifier for the parsing entity.</value>
		public override int Id {
			get {
				return JavaScriptAstNodeId.SourceElement;
			}
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="SourceElement"/> class.
		/// </summary>
		public SourceElement() {
		}
		#endregion
	}
	#endregion
	
	#region Statement
	
	/// <summary>
	/// Statement
	/// </summary>
	[GeneratedCode("LanguageDesigner", "13.1.581.0")]
	public class Statement : SourceElement {
		
		#region Id
		/// <summary>
		/// Gets the unique identifier for the parsing entity.
		/// </summary>
		/// <value>The unique identifier for the parsing entity.</value>
		public override int Id {
			get {
				return JavaScriptAstNodeId.Statement;
			}
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="Statement"/> class.
		/// </summary>
		public Statement() {
		}
		#endregion
	}
	#endregion
}
