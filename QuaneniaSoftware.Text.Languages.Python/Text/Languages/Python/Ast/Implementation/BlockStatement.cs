using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
	/// <summary>
	/// Represents a block statement.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class BlockStatement : Statement {
		private System.Collections.Generic.IList<Statement> childStatementsValue;
		
		/// <summary>
		/// Gets the id of the node.
		/// </summary>
		/// <value>The unique numeric id of the node.</value>
		/// <remarks>This integer value can be used in optimized switch statement using the <see cref="IAstNode.Id"/> property to get the id without requiring a type cast.</remarks>
		public override int Id {
			get {
				return PythonAstNodeId.BlockStatement;
			}
		}
		
		/// <summary>
		/// Gets the collection of child statements.
		/// </summary>
		/// <value>The collection of child statements.</value>
		/// <exception cref="ArgumentNullException">An attempt is made to add a <see langword="null"/> reference to the list.</exception>
		public System.Collections.Generic.IList<Statement> ChildStatements {
			get {
				if (this.childStatementsValue == null) this.childStatementsValue = new System.Collections.Generic.List<Statement>();
				return this.childStatementsValue;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether there is at least one item in the collection of <see cref="ChildStatements"/>.
		/// </summary>
		/// <value><see langword="true"/> when the number of items in the collection of <see cref="ChildStatements"/> is greater than zero; otherwise, <see langword="false"/>.</value>
		public bool HasChildStatements {
			get {
				if ((this.childStatementsValue != null) && (this.childStatementsValue.Count > 0)) return true;
				return false;
			}
		}
		
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;
			if (this.childStatementsValue != null) foreach (var childStatement in this.childStatementsValue) if (childStatement != null) yield return childStatement;
		}
	}
}
