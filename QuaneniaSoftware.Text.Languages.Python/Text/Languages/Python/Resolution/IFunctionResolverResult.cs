namespace QuaneniaSoftware.Text.Languages.Python.Resolution {
	using QuaneniaSoftware.Text.Languages.Python.Ast.Implementation;
	using QuaneniaSoftware.Text.Languages.Python.Reflection;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;

	/// <summary>
	/// Defines the resolution of a function.
	/// </summary>
	public interface IFunctionResolverResult : IResolverResult {

		/// <summary>
		/// Gets the resolved function.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Function")]
		IFunctionDefinition Function { get; }

		/// <summary>
		/// Gets the list of invocation arguments, or <see langword="null"/> if the expression referenced the function without invoking it.
		/// </summary>
		IList<Argument> InvocationArguments { get; }

		/// <summary>
		/// Gets the referenced kind.
		/// </summary>
		FunctionReferenceKind ReferenceKind { get; }

	}

}
