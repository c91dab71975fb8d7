using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	/// <summary>Represents a variable declaration.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.1.581.0")]
	public class VariableDeclaration : AstNodeBase {

		#region Private Fields

		private Expression initializerValue;
		private SimpleName nameValue;

		#endregion
		
		#region Id
		/// <summary>Gets the ID of current AST node.</summary>
		/// <value>The ID of current AST node.</value>
		public override int Id {
			get { return JavaScriptAstNodeId.VariableDeclaration; }
		}
		#endregion

		#region Initializer
		/// <summary>Gets or sets the initializer.</summary>
		/// <value>The initializer.</value>
		public Expression Initializer {
			get { return this.initializerValue; }
			set { this.initializerValue = value; }
		}
		#endregion
		
		#region Name
		/// <summary>Gets or sets the name.</summary>
		/// <value>The name.</value>
		public SimpleName Name {
			get { return this.nameValue; }
			set { this.nameValue = value; }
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
			if (this.nameValue != null) yield return this.nameValue;
			if (this.initializerValue != null) yield return this.initializerValue;
			yield break;
		}
		#endregion
	}

}
