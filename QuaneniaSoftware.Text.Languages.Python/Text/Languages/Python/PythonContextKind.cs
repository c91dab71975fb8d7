namespace QuaneniaSoftware.Text.Languages.Python {

	/// <summary>
	/// Represents a context kind.
	/// </summary>
	public enum PythonContextKind : int {

		/// <summary>
		/// Allow suggestions for the member represented by the context.
		/// </summary>
		Self,

		/// <summary>
		/// Allow suggestions for the member represented by the context as well as sibling members.
		/// </summary>
		SelfAndSiblings,

		/// <summary>
		/// Allow suggestions for the method whose invocation parantheses are represented by the context.
		/// </summary>
		ContainingInvocation

	}
}
