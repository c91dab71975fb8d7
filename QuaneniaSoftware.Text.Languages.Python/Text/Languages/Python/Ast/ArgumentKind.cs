namespace QuaneniaSoftware.Text.Languages.Python.Ast {

	/// <summary>
	/// Represents the kind of arg ordering for an <see cref="Ast.Argument"/>.
	/// </summary>
	public enum ArgumentKind : int {

		/// <summary>
		/// A normal argument that is matched with the next un-matched parameter.
		/// </summary>
		Normal = 0,

		/// <summary>
		/// A tuple-based argument that is matched with the next un-matched Tuple parameter.
		/// </summary>
		Tuple = 1,

		/// <summary>
		/// A dictionary-based argument that is matched with the next un-matched Dictionary parameter.
		/// </summary>
		Dictionary = 2

	}
}
