using QuaneniaSoftware.Text.Languages.Python.Ast.Implementation;

namespace QuaneniaSoftware.Text.Languages.Python.Resolution.Implementation {
	/// <summary>
	/// Represents a request to resolve an expression within a particular context.
	/// </summary>
	public class ResolverRequest : IResolverRequest {

		/// <summary>
		/// Initializes a new instance of the <see cref="ResolverRequest"/> class.
		/// </summary>
		/// <param name="expression">The expression.</param>
		public ResolverRequest(Expression expression) {
			// Context is not set here. Until it is assigned, ResolverData cannot work out a path
			// from it.
			this.Expression = expression;
		}

		/// <summary>
		/// Gets or sets the Python context.
		/// </summary>
		public IPythonContext Context { get; set; }

		#region IResolverRequest Members

		/// <summary>
		/// Gets the expression to resolve.
		/// </summary>
		public Expression Expression { get; internal set; }

		#endregion

	}

}
