namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {

	/// <summary>Represents a type implementation of the LockStatement.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class LockStatement : Statement {

		private Statement childStatementValue;
		private Expression expressionValue;

		#region Constructor

		/// <summary>Initializes a new instance of the LockStatement class.</summary>
		public LockStatement() {}

		#endregion // Constructor

		#region Overrides

		/// <summary>Gets the numeric identifier associated with this node type.</summary>
		public override int Id {
			get {
				return DotNetAstNodeId.LockStatement;
			}
		}

		/// <summary>
		/// Gets an enumerator that lists all the child nodes.  This is used for internal tree management such
		/// as setting parent nodes and notification via the Changed event.
		/// </summary>
		/// <returns>An enumerator that lists all the child nodes.</returns>
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			// Iterate through base to process any child nodes
			System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return (baseEnumerator.Current);

			// Iterate through all the node's child nodes
			if (this.expressionValue != null)
				yield return this.expressionValue;
			if (this.childStatementValue != null)
				yield return this.childStatementValue;
		}

		#endregion // Overrides

		/// <summary>
		/// Gets or sets the child <see cref="Statement" />.
		/// </summary>
		public Statement ChildStatement {
			get {
				return this.childStatementValue;
			}
			set {
				this.childStatementValue = value;
			}
		}

		/// <summary>
		/// Gets or sets the child <see cref="Expression" />.
		/// </summary>
		public Expression Expression {
			get {
				return this.expressionValue;
			}
			set {
				this.expressionValue = value;
			}
		}

	}

}
