namespace QuaneniaSoftware.Text.Languages.Python.Resolution {
	using System.CodeDom.Compiler;

	/// <summary>
	/// Specifies the resolved kind of a method.
	/// </summary>
	public enum FunctionReferenceKind {

		/// <summary>
		/// A function reference.
		/// </summary>
		FunctionReference,

		/// <summary>
		/// A function invocation.
		/// </summary>
		FunctionInvocation,

		/// <summary>
		/// A method reference.
		/// </summary>
		MethodReference,

		/// <summary>
		/// A method invocation.
		/// </summary>
		MethodInvocation

	}

}
