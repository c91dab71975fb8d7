using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using ExpressionAst = QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.Expression;

namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution.Implementation {

	/// <summary>An implementation of <see cref="IResolverRequest"/>.</summary>
	public class ResolverRequest : IResolverRequest {

		/// <summary>
		/// Initializes a new instance of the <see cref="ResolverRequest"/> class.
		/// </summary>
		/// <param name="expression">The expression AST node submitted.</param>
		public ResolverRequest(ExpressionAst expression) {
			// A null expression is accepted here, unlike the qualified-name constructors.
			this.Expression = expression;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ResolverRequest"/> class.
		/// </summary>
		/// <param name="qualifiedName">The <see cref="IQualifiedName"/> to use as the request expression.</param>
		public ResolverRequest(IQualifiedName qualifiedName) {
			// The qualified name is turned into an expression tree so both constructors feed one
			// resolution path.
			if (qualifiedName == null) throw new System.ArgumentNullException("qualifiedName");
			
			// The reflection name form is converted to an equivalent AST expression.
			this.Expression = ExpressionAst.FromQualifiedName(qualifiedName);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ResolverRequest"/> class.
		/// </summary>
		/// <param name="qualifiedName">The <see cref="QualifiedName"/> to use as the request expression.</param>
		public ResolverRequest(QualifiedName qualifiedName) {
			if (qualifiedName == null) throw new System.ArgumentNullException("qualifiedName");
			
			// This overload takes the AST qualified name, for example one built by
			// GetAstQualifiedName.
			this.Expression = ExpressionAst.FromQualifiedName(qualifiedName);
		}

		/// <summary>Gets or sets the <see cref="IDotNetContext"/> associated with the request.</summary>
		/// <value>The <see cref="IDotNetContext"/> associated with the request.</value>
		/// <remarks>The default value is <c>null</c>.</remarks>
		public IDotNetContext Context { get; set; }

		/// <summary>Gets the expression AST node submitted.</summary>
		/// <value>The expression AST node submitted.</value>
		public ExpressionAst Expression { get; private set; }
	}
}
