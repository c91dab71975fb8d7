namespace QuaneniaSoftware.Text.Languages.Python.Ast {

	/// <summary>
	/// Represents the kind of parameter ordering for a <see cref="Ast.Parameter"/>.
	/// </summary>
	public enum ParameterKind : int {

		/// <summary>
		/// A normal parameter that can be matched with any normal argument.
		/// </summary>
		Normal = 0,

		/// <summary>
		/// A tuple-based parameter that is matched with the first Tuple argument.
		/// </summary>
		Tuple = 1,

		/// <summary>
		/// A dictionary-based parameter that is matched with the first Dictionary argument.
		/// </summary>
		Dictionary = 2
		
	}
}
