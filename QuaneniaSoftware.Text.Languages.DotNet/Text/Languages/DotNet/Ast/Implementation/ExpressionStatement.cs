using System.CodeDom.Compiler;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
  
	/// <summary>
	/// An implemented <see cref="Statement"/> for an
	/// <see cref="IExpressionStatement"/>.
	/// </summary>
	[GeneratedCode("LanguageDesigner", "12.2.572.0")]
	public class ExpressionStatement : Statement {
		
		private Expression expressionValue;
		
		/// <summary>
		/// Gets the ID of the node that should match the ID found on the related
		/// grammar node.
		/// </summary>
		/// <value>The ID that is unique to the class of node.</value>
		/// <remarks>The IDs of all available node types are stored in the
		/// <see cref="DotNetAstNodeId"/> class.</remarks>
		public override int Id {
			get { return DotNetAstNodeId.ExpressionStatement; }
		}
		
		/// <summary>
		/// Gets and sets the <see cref="Expression"/> of the
		/// <see cref="ExpressionStatement"/>.
		/// </summary>
		/// <value>The <see cref="Expression"/> of the
		/// <see cref="ExpressionStatement"/>.  The default is <c>null</c>.</value>
		public Expression Expression {
			get { return this.expressionValue; }
			set { this.expressionValue = value; }
		}
		
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) {
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			}

			if (this.expressionValue != null)
				yield return this.expressionValue;
		}

    }
}
