using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	/// <summary>Represents a throw statement.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.1.581.0")]
	public class ThrowStatement : Statement {

		#region Id
		/// <summary>Gets the ID of current AST node.</summary>
		/// <value>The ID of current AST node.</value>
		public override int Id {
			get { return JavaScriptAstNodeId.ThrowStatement; }
		}
		#endregion

		#region Expression
		private Expression expressionValue;

		/// <summary>Gets or sets the expression.</summary>
		/// <value>The expression.</value>
		public Expression Expression {
			get { return this.expressionValue; }
			set { this.expressionValue = value; }
		}
		#endregion

		#region GetChildrenEnumerator
		/// <summary>Gets an enumerator of the node's children.</summary>
		/// <returns>An enumerator of the node's children.</returns>
		protected override System.Collections.Generic.IEnumerator<IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (this.expressionValue != null) yield return this.expressionValue;
			yield break;
		}
		#endregion
	}

}
