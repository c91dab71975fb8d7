using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation
{
	/// <summary>Represents a namespace expression within an XmlDocComment.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class XmlNamespaceExpression : Expression
	{
		private string aliasValue = null;

		#region Constructors

		/// <summary>Initializes a new instance of the <see cref="XmlNamespaceExpression"/> class.</summary>
		public XmlNamespaceExpression() : base()
		{
		}

		#endregion

		#region Overridden Members

		/// <summary>Gets the ID for the AST node type.</summary>
		/// <value>The ID for the AST node type.</value>
		public override int Id
		{
			get
			{
				return DotNetAstNodeId.XmlNamespaceExpression; 
			}
		}

		#endregion

		#region Public Properties

		/// <summary>Gets or sets the namespace's alias.</summary>
		/// <value>The namespace's alias.</value>
		public string Alias
		{
			get { return aliasValue; }
			set { aliasValue = value; }
		}

		#endregion
	}
}
