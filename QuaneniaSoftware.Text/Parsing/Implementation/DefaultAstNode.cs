namespace QuaneniaSoftware.Text.Parsing.Implementation {

	/// <summary>
	/// Represents an untyped AST node, which holds a text range, an optional value and a list of children.
	/// </summary>
	public class DefaultAstNode : AstNodeBase {

		/// <summary>
		/// Gets the ID that identifies the type of the node; untyped nodes have the ID zero.
		/// </summary>
		/// <value>Zero.</value>
		public override int Id {
			get {
				return 0;
			}
		}

	}

}
