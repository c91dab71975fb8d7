using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	/// <summary>Represents a switch statement.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.1.581.0")]
	public class SwitchStatement : Statement {
	
		#region Private Fields

		private Expression expressionValue;
		private System.Collections.Generic.IList<SwitchSection> sectionsValue;

		#endregion
		
		#region Id
		/// <summary>Gets the ID of current AST node.</summary>
		/// <value>The ID of current AST node.</value>
		public override int Id {
			get { return JavaScriptAstNodeId.SwitchStatement; }
		}
		#endregion

		#region Expression
		/// <summary>Gets or sets the expression.</summary>
		/// <value>The expression.</value>
		public Expression Expression {
			get { return this.expressionValue; }
			set { this.expressionValue = value; }
		}
		#endregion

		#region Sections
		/// <summary>Gets the sections.</summary>
		public System.Collections.Generic.IList<SwitchSection> Sections {
			get {
				if (this.sectionsValue == null) this.sectionsValue = new System.Collections.Generic.List<SwitchSection>();
				return this.sectionsValue;
			}
		}
		
		/// <summary>Gets whether the node has any Sections.</summary>
		public bool HasSections {
			get {
				if ((this.sectionsValue != null) && (this.sectionsValue.Count > 0)) return true;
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
			if (this.expressionValue != null) yield return this.expressionValue;
			if (this.sectionsValue != null) foreach (IAstNode node_sectionsValue in this.sectionsValue) if (node_sectionsValue != null) yield return node_sectionsValue;
			yield break;
		}
		#endregion
	}

}
