namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Parsing.Implementation;
	using System.Diagnostics.CodeAnalysis;
	using System.CodeDom.Compiler;
	
	#region DebuggerStatement
	
	/// <summary>
	/// DebuggerStatement
	/// </summary>
	[GeneratedCode("LanguageDesigner", "13.1.581.0")]
	public class DebuggerStatement : Statement {
		
		#region Id
		/// <summary>
		/// Gets the unique identifier for the parsing entity.
		/// </summary>
		/// <value>The unique identifier for the parsing entity.</value>
		public override int Id {
			get {
				return JavaScriptAstNodeId.DebuggerStatement;
			}
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="DebuggerStatement"/> class.
		/// </summary>
		public DebuggerStatement() {
		}
		#endregion
	}
	#endregion
}
