namespace QuaneniaSoftware.Text.Languages.Python.Resolution {
	using QuaneniaSoftware.Text.Languages.Python.Ast.Implementation;
	using System.CodeDom.Compiler;

	/// <summary>
	/// Defines a request for a resolver to resolve an expression..
	/// </summary>
	public interface IResolverRequest {

		/// <summary>
		/// Gets the current Python context.
		/// </summary>
		IPythonContext Context { get; }

		/// <summary>
		/// Gets the <see cref="Expression"/> to resolve.
		/// </summary>
		Expression Expression { get; }

	}

}
