namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {

	/// <summary>Represents a type implementation of the LiteralExpression.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class LiteralExpression : Expression {

		private LiteralExpressionKind kindValue;
		private string stringValueValue;

		#region Constructor

		/// <summary>Initializes a new instance of the LiteralExpression class.</summary>
		public LiteralExpression() {}

		#endregion // Constructor

		#region Overrides

		/// <summary>Gets the numeric identifier associated with this node type.</summary>
		public override int Id {
			get {
				return DotNetAstNodeId.LiteralExpression;
			}
		}

		#endregion // Overrides

		/// <summary>
		/// Gets or sets the <see cref="LiteralExpressionKind" /> value that the LiteralExpression
		/// is represented by.
		/// </summary>
		public LiteralExpressionKind Kind {
			get {
				return this.kindValue;
			}
			set {
				this.kindValue = value;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="System.String" /> value that the LiteralExpression
		/// is represented by.
		/// </summary>
		public string StringValue {
			get {
				return this.stringValueValue;
			}
			set {
				this.stringValueValue = value;
			}
		}

	}

}
