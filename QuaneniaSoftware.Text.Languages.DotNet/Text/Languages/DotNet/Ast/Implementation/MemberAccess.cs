namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {

	/// <summary>Represents a type implementation of the MemberAccess.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class MemberAccess : Expression {

		private string aliasValue;
		private MemberAccessKind kindValue;
		private SimpleName nameValue;
		private Expression targetExpressionValue;

		#region Constructor

		/// <summary>Initializes a new instance of the MemberAccess class.</summary>
		public MemberAccess() {}

		#endregion // Constructor

		#region Overrides

		/// <summary>Gets the numeric identifier associated with this node type.</summary>
		public override int Id {
			get {
				return DotNetAstNodeId.MemberAccess;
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
			if (this.targetExpressionValue != null)
				yield return this.targetExpressionValue;
			if (this.nameValue != null)
				yield return this.nameValue;
		}

		#endregion // Overrides

		/// <summary>
		/// Gets or sets the text associated with this object.
		/// </summary>
		public string Alias {
			get {
				return this.aliasValue;
			}
			set {
				this.aliasValue = value;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="MemberAccessKind" /> value that the MemberAccess
		/// is represented by.
		/// </summary>
		public MemberAccessKind Kind {
			get {
				return this.kindValue;
			}
			set {
				this.kindValue = value;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="SimpleName" /> object associated with this object.
		/// </summary>
		public SimpleName Name {
			get {
				return this.nameValue;
			}
			set {
				this.nameValue = value;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="Expression" /> object associated with this object.
		/// </summary>
		public Expression TargetExpression {
			get {
				return this.targetExpressionValue;
			}
			set {
				this.targetExpressionValue = value;
			}
		}

	}

}
