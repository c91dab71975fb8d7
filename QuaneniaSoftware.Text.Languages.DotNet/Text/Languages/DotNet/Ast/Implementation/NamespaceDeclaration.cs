namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {

	/// <summary>Represents a type implementation of the NamespaceDeclaration.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class NamespaceDeclaration : QuaneniaSoftware.Text.Parsing.Implementation.AstNodeBase {

		private NamespaceBody bodyValue;
		private QualifiedName nameValue;

		#region Constructor

		/// <summary>Initializes a new instance of the NamespaceDeclaration class.</summary>
		public NamespaceDeclaration() {}

		#endregion // Constructor

		#region Overrides

		/// <summary>Gets the numeric identifier associated with this node type.</summary>
		public override int Id {
			get {
				return DotNetAstNodeId.NamespaceDeclaration;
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
			if (this.nameValue != null)
				yield return this.nameValue;
			if (this.bodyValue != null)
				yield return this.bodyValue;
		}

		#endregion // Overrides

		/// <summary>
		/// Gets or sets the <see cref="NamespaceBody" /> object associated with this object.
		/// </summary>
		public NamespaceBody Body {
			get {
				return this.bodyValue;
			}
			set {
				this.bodyValue = value;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="QualifiedName" /> object associated with this object.
		/// </summary>
		public QualifiedName Name {
			get {
				return this.nameValue;
			}
			set {
				this.nameValue = value;
			}
		}

	}

}
