using System.CodeDom.Compiler;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
  
	/// <summary>
	/// An implemented <see cref="AstNodeBase"/> for an
	/// <see cref="IElseIfSection"/>.
	/// </summary>
	[GeneratedCode("LanguageDesigner", "12.2.572.0")]
	public class ElseIfSection : AstNodeBase {
		
		private Expression conditionExpressionValue;
		private Statement statementValue;
		
		/// <summary>
		/// Gets the ID of the node that should match the ID found on the related
		/// grammar node.
		/// </summary>
		/// <value>The ID that is unique to the class of node.</value>
		/// <remarks>The IDs of all available node types are stored in the
		/// <see cref="DotNetAstNodeId"/> class.</remarks>
		public override int Id {
			get { return DotNetAstNodeId.ElseIfSection; }
		}
		
		/// <summary>
		/// Gets and sets the <see cref="Expression"/> of the
		/// <see cref="ElseIfSection"/>.
		/// </summary>
		/// <value>The <see cref="Expression"/> of the
		/// <see cref="ElseIfSection"/>.  The default is <c>null</c>.</value>
		public Expression ConditionExpression {
			get { return this.conditionExpressionValue; }
			set { this.conditionExpressionValue = value; }
		}
		
		/// <summary>
		/// Gets and sets the <see cref="Statement"/> of the
		/// <see cref="ElseIfSection"/>.
		/// </summary>
		/// <value>The <see cref="Statement"/> of the
		/// <see cref="ElseIfSection"/>.  The default is <c>null</c>.</value>
		public Statement Statement {
			get { return this.statementValue; }
			set { this.statementValue = value; }
		}
		
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) {
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			}

			if (this.conditionExpressionValue != null)
				yield return this.conditionExpressionValue;
			if (this.statementValue != null)
				yield return this.statementValue;
		}

    }
}
