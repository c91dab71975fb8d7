using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	/// <summary>Represents a variable declaration expression.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.1.581.0")]
	public class VariableDeclarationExpression : Expression {

		#region Private Fields

		private System.Collections.Generic.IList<VariableDeclaration> declarationsValue;

		#endregion
		
		#region Id
		/// <summary>Gets the ID of current AST node.</summary>
		/// <value>The ID of current AST node.</value>
		public override int Id {
			get { return JavaScriptAstNodeId.VariableDeclarationExpression; }
		}
		#endregion

		#region Declarations
		/// <summary>Gets the variable declarations.</summary>
		public System.Collections.Generic.IList<VariableDeclaration> Declarations {
			get {
				if (this.declarationsValue == null) this.declarationsValue = new System.Collections.Generic.List<VariableDeclaration>();
				return this.declarationsValue;
			}
		}
		
		/// <summary>Gets whether the node has any Declarations.</summary>
		public bool HasDeclarations {
			get {
				if ((this.declarationsValue != null) && (this.declarationsValue.Count > 0)) return true;
				return false;
			}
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
			if (this.declarationsValue != null) foreach (IAstNode node_declarationsValue in this.declarationsValue) if (node_declarationsValue != null) yield return node_declarationsValue;
			yield break;
		}
		#endregion
	}

}
