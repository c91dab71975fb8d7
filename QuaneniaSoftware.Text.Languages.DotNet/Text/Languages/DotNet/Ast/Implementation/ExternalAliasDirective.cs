using System.CodeDom.Compiler;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
  
	/// <summary>
	/// An implemented <see cref="AstNodeBase"/> for an
	/// <see cref="IExternalAliasDirective"/>.
	/// </summary>
	[GeneratedCode("LanguageDesigner", "12.2.572.0")]
	public class ExternalAliasDirective : AstNodeBase {
		
		private string aliasValue;
		
		/// <summary>
		/// Gets the ID of the node that should match the ID found on the related
		/// grammar node.
		/// </summary>
		/// <value>The ID that is unique to the class of node.</value>
		/// <remarks>The IDs of all available node types are stored in the
		/// <see cref="DotNetAstNodeId"/> class.</remarks>
		public override int Id {
			get { return DotNetAstNodeId.ExternalAliasDirective; }
		}
		
		/// <summary>
		/// Gets and sets the alias of the
		/// <see cref="ExternalAliasDirective"/>.
		/// </summary>
		/// <value>The alias of the
		/// <see cref="ExternalAliasDirective"/>.  The default is <c>null</c>.</value>
		public string Alias {
			get { return this.aliasValue; }
			set { this.aliasValue = value; }
		}

    }
}
