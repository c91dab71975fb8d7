namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {

	/// <summary>Represents a type implementation of the MethodBody.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class MethodBody : QuaneniaSoftware.Text.Parsing.Implementation.AstNodeBase {

		private System.Collections.Generic.IList<Statement> statementsValue;

		#region Constructor

		/// <summary>Initializes a new instance of the MethodBody class.</summary>
		public MethodBody() {}

		#endregion // Constructor

		#region Overrides

		/// <summary>Gets the numeric identifier associated with this node type.</summary>
		public override int Id {
			get {
				return DotNetAstNodeId.MethodBody;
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

			// Iterate through all the node's collection nodes
			if (this.statementsValue != null) {
				foreach (QuaneniaSoftware.Text.Parsing.IAstNode childNode in this.statementsValue)
					if (childNode != null)
						yield return childNode;
			}
		}

		#endregion // Overrides

		/// <summary>
		/// Gets the List of Statement objects.
		/// </summary>
		public System.Collections.Generic.IList<Statement> Statements {
			get {
				if (this.statementsValue == null)
					this.statementsValue = new System.Collections.Generic.List<Statement>();
				return this.statementsValue;
			}
		}

		/// <summary>
		/// Determines whether this object has any Statement objects.
		/// </summary>
		/// <returns>
		/// <c>true</c> if this object has any Statement objects; otherwise, <c>false</c>.
		/// </returns>
		public bool HasStatements {
			get {
				return ((this.statementsValue != null) && (this.statementsValue.Count > 0));
			}
		}

	}

}
