using System.CodeDom.Compiler;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
  
	/// <summary>
	/// An implemented <see cref="Statement"/> for an
	/// <see cref="IEndStatement"/>.
	/// </summary>
	[GeneratedCode("LanguageDesigner", "12.2.572.0")]
	public class EndStatement : Statement {
		
		/// <summary>
		/// Gets the ID of the node that should match the ID found on the related
		/// grammar node.
		/// </summary>
		/// <value>The ID that is unique to the class of node.</value>
		/// <remarks>The IDs of all available node types are stored in the
		/// <see cref="DotNetAstNodeId"/> class.</remarks>
		public override int Id {
			get { return DotNetAstNodeId.EndStatement; }
		}

    }
}
