namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {

	/// <summary>Represents a type implementation of the LocalVariableDeclaration.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class LocalVariableDeclaration : Statement {

		private System.Collections.Generic.IList<VariableDeclarator> declaratorsValue;

		#region Constructor

		/// <summary>Initializes a new instance of the LocalVariableDeclaration class.</summary>
		public LocalVariableDeclaration() {}

		#endregion // Constructor

		#region Overrides

		/// <summary>Gets the numeric identifier associated with this node type.</summary>
		public override int Id {
			get {
				return DotNetAstNodeId.LocalVariableDeclaration;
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
			if (this.declaratorsValue != null) {
				foreach (QuaneniaSoftware.Text.Parsing.IAstNode childNode in this.declaratorsValue)
					if (childNode != null)
						yield return childNode;
			}
		}

		#endregion // Overrides

		/// <summary>
		/// Gets the List of VariableDeclarator objects.
		/// </summary>
		public System.Collections.Generic.IList<VariableDeclarator> Declarators {
			get {
				if (this.declaratorsValue == null)
					this.declaratorsValue = new System.Collections.Generic.List<VariableDeclarator>();
				return this.declaratorsValue;
			}
		}

		/// <summary>
		/// Determines whether this object has any VariableDeclarator objects.
		/// </summary>
		/// <returns>
		/// <c>true</c> if this object has any VariableDeclarator objects; otherwise, <c>false</c>.
		/// </returns>
		public bool HasDeclarators {
			get {
				return ((this.declaratorsValue != null) && (this.declaratorsValue.Count > 0));
			}
		}

	}

}
