using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Languages.Python.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Reflection;
													
namespace QuaneniaSoftware.Text.Languages.Python.Resolution.Implementation {
												
	/// <summary>
	/// A function resolver result.
	/// </summary>
	internal class FunctionResolverResult : ResolverResultBase, IFunctionResolverResult {
		/// <summary>
		/// Holds the alias when one was given, otherwise the function's own name, so it is never
		/// null unless the function's name is null.
		/// </summary>
		private string name;
		private ITypeDefinition type;
		private bool typeIsInstance;

		/// <summary>
		/// Initializes a new instance of the <see cref="FunctionResolverResult"/> class.
		/// </summary>
		/// <param name="function">The <see cref="IFunctionDefinition"/> that is referenced.</param>
		/// <param name="name">The alias name. If none is specified, the default name 
		/// will be used.</param>
		/// <param name="referenceKind">The way in which the function was referenced.</param>
		/// <param name="typeDef">The type that owns the function</param>
		/// <param name="typeIsInstance">Indicates whether the type that owns the function is an instance.</param>
		/// <param name="invocationArguments">The function invocation arguments.</param>
		/// <exception cref="ArgumentNullException"><paramref name="function"/> is a null reference (Nothing in Visual Basic).</exception>
		public FunctionResolverResult(IFunctionDefinition function, string name, FunctionReferenceKind referenceKind, ITypeDefinition typeDef, bool typeIsInstance, IList<Argument> invocationArguments) {
			// Only the function is checked; the name, owning type and argument list may all be
			// null.
			if (function == null) throw new ArgumentNullException(nameof(function));
		
			this.Function = function;
			// A null alias falls back to the function's name, but an empty string is kept as the
			// alias.
			this.name = name ?? function.Name;
			this.ReferenceKind = referenceKind;
			this.type = typeDef;
			this.typeIsInstance = typeIsInstance;
			// The list is stored as given, so the result and its clones share it with the caller.
			this.InvocationArguments = invocationArguments;
		}
		
		/// <inheritdoc />
		public override IResolverResult Clone(string alias) {
			// A null alias keeps the current name, which may already be an alias, rather than
			// reverting to the function's own name.
			return new FunctionResolverResult(this.Function, alias ?? this.Name, this.ReferenceKind, this.Type, this.TypeIsInstance, this.InvocationArguments);
		}
		
		/// <summary>
		/// Gets the <see cref="IFunctionDefinition"/> that is referenced.
		/// </summary>
		public IFunctionDefinition Function { get; private set; }
		
		/// <summary>
		/// Gets the function invocation arguments for the first invocation.
		/// <c>null</c> if this is not an invocation resolution or no argument list was provided within the
		/// reference location.
		/// </summary>
		public IList<Argument> InvocationArguments { get; private set; }

		/// <inheritdoc />
		public override ResolverResultKind Kind {
			get {
				return ResolverResultKind.Function;
			}
		}
		
		/// <inheritdoc />
		public override string Name {
			get {
				return this.name;
			}
		}

		/// <summary>
		/// Gets the <see cref="FunctionReferenceKind"/> in which the reference was made.
		/// </summary>
		public FunctionReferenceKind ReferenceKind { get; private set; }
		
		/// <inheritdoc />
		public override string ToString() {
			// Shows only the name, so an aliased result prints the alias rather than the
			// function's name.
			return "FunctionResolverResult[Name=" + this.Name + "]";
		}
		
		/// <inheritdoc />
		public override ITypeDefinition Type {
			get {
				return type;
			}
		}

		/// <inheritdoc />
		public override bool TypeIsInstance {
			get {
				return typeIsInstance;
			}
		}
	}
}
