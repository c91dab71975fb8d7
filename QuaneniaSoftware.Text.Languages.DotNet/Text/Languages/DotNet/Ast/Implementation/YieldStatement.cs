using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation
{
	/// <summary>Implements a statement that returns a member of a sequence.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class YieldStatement : Statement
	{
		private Expression expressionValue = null;

		#region Overridden Members

		/// <summary>Gets the ID for the AST node type.</summary>
		/// <value>The ID for the AST node type.</value>
		public override int Id
		{
			get
			{
				return DotNetAstNodeId.YieldStatement; 
			}
		}

		#endregion

		#region Public Properties

		/// <summary>Gets or sets the expression.</summary>
		/// <value>The expression.</value>
		public Expression Expression
		{
			get { return expressionValue; }
			set { expressionValue = value; }
		}

		#endregion

		#region Protected Overridden Members

		/// <summary>Gets an enumerator that enumerates the children.</summary>
		/// <returns>An enumerator that enumerates the children for this node.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
		protected override IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator()
		{
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;

			if (expressionValue != null)	yield return expressionValue;
		}

		#endregion
	}
}
