using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	/// <summary>Represents a try statement.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.1.581.0")]
	public class TryStatement : Statement {

		#region Private Fields

		private System.Collections.Generic.IList<CatchClause> catchClausesValue;
		private BlockStatement finallyBlockValue;
		private BlockStatement tryBlockValue;

		#endregion
		
		#region Id
		/// <summary>Gets the ID of current AST node.</summary>
		/// <value>The ID of current AST node.</value>
		public override int Id {
			get { return JavaScriptAstNodeId.TryStatement; }
		}
		#endregion

		#region CatchClauses
		/// <summary>Gets the catch clauses.</summary>
		public System.Collections.Generic.IList<CatchClause> CatchClauses {
			get {
				if (this.catchClausesValue == null) this.catchClausesValue = new System.Collections.Generic.List<CatchClause>();
				return this.catchClausesValue;
			}
		}
		
		/// <summary>Gets whether the node has any CatchClauses.</summary>
		public bool HasCatchClauses {
			get {
				if ((this.catchClausesValue != null) && (this.catchClausesValue.Count > 0)) return true;
				return false;
			}
		}
		#endregion

		#region FinallyBlock
		/// <summary>Gets or sets the finally block.</summary>
		/// <value>The finally block.</value>
		public BlockStatement FinallyBlock {
			get { return this.finallyBlockValue; }
			set { this.finallyBlockValue = value; }
		}
		#endregion
		
		#region TryBlock
		/// <summary>Gets or sets the try block.</summary>
		/// <value>The try block.</value>
		public BlockStatement TryBlock {
			get { return this.tryBlockValue; }
			set { this.tryBlockValue = value; }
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
			if (this.tryBlockValue != null) yield return this.tryBlockValue;
			if (this.catchClausesValue != null) foreach (IAstNode node_catchClausesValue in this.catchClausesValue) if (node_catchClausesValue != null) yield return node_catchClausesValue;
			if (this.finallyBlockValue != null) yield return this.finallyBlockValue;
			yield break;
		}
		#endregion
	}

}
