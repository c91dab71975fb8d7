namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {

	/// <summary>Represents a type implementation of the NamespaceBody.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class NamespaceBody : QuaneniaSoftware.Text.Parsing.Implementation.AstNodeBase {

		private System.Collections.Generic.IList<QuaneniaSoftware.Text.Parsing.IAstNode> membersValue;

		#region Constructor

		/// <summary>Initializes a new instance of the NamespaceBody class.</summary>
		public NamespaceBody() {}

		#endregion // Constructor

		#region Overrides

		/// <summary>Gets the numeric identifier associated with this node type.</summary>
		public override int Id {
			get {
				return DotNetAstNodeId.NamespaceBody;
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
			if (this.membersValue != null) {
				foreach (QuaneniaSoftware.Text.Parsing.IAstNode childNode in this.membersValue)
					if (childNode != null)
						yield return childNode;
			}
		}

		#endregion // Overrides

		/// <summary>
		/// Gets the List of IAstNode objects.
		/// </summary>
		public System.Collections.Generic.IList<QuaneniaSoftware.Text.Parsing.IAstNode> Members {
			get {
				if (this.membersValue == null)
					this.membersValue = new System.Collections.Generic.List<QuaneniaSoftware.Text.Parsing.IAstNode>();
				return this.membersValue;
			}
		}

		/// <summary>
		/// Determines whether this object has any IAstNode objects.
		/// </summary>
		/// <returns>
		/// <c>true</c> if this object has any IAstNode objects; otherwise, <c>false</c>.
		/// </returns>
		public bool HasMembers {
			get {
				return ((this.membersValue != null) && (this.membersValue.Count > 0));
			}
		}

	}

}
