using System;
using QuaneniaSoftware.Text.Languages.Python.Reflection;
													
namespace QuaneniaSoftware.Text.Languages.Python.Resolution.Implementation {

	/// <summary>
	/// A parameter resolver result.
	/// </summary>
	internal class ParameterResolverResult : ResolverResultBase, IParameterResolverResult {
		/// <summary>
		/// Holds the alias when one was given, otherwise the parameter's own name.
		/// </summary>
		private string name;
		private ITypeDefinition type;
		private bool typeIsInstance;

		/// <summary>
		/// Initializes a new instance of the <see cref="ParameterResolverResult"/> class.
		/// </summary>
		/// <param name="parameter">The <see cref="IParameterDefinition"/> that is referenced.</param>
		/// <param name="name">The alias name. If none is specified, the default name 
		/// will be used.</param>
		/// <param name="typeDef">The inferred type information.</param>
		/// <param name="typeIsInstance">Indicates whether the type information is an instance.</param>
		/// <exception cref="ArgumentNullException"><paramref name="parameter"/> is a null reference (Nothing in Visual Basic).</exception>
		public ParameterResolverResult(IParameterDefinition parameter, string name, ITypeDefinition typeDef, bool typeIsInstance) {
			// Only the parameter is checked; the inferred type may be null when nothing was
			// inferred.
			if (parameter == null) throw new ArgumentNullException(nameof(parameter));
		
			this.Parameter = parameter;
			// Only null falls back to the parameter's name; an empty alias is kept as it is.
			this.name = name ?? parameter.Name;
			this.type = typeDef;
			this.typeIsInstance = typeIsInstance;
		}
		
		/// <inheritdoc />
		public override IResolverResult Clone(string alias) {
			// The inferred type and instance flag are copied as they stand, so a renamed copy
			// keeps the same type information.
			return new ParameterResolverResult(this.Parameter, alias ?? this.Name, this.Type, this.TypeIsInstance);
		}
		
		/// <inheritdoc />
		public override ResolverResultKind Kind {
			get {
				return ResolverResultKind.Parameter;
			}
		}
		
		/// <inheritdoc />
		public override string Name {
			get {
				return this.name;
			}
		}

		/// <summary>
		/// Gets the <see cref="IParameterDefinition"/> that is referenced.
		/// </summary>
		public IParameterDefinition Parameter { get; private set; }
		
		/// <inheritdoc />
		public override string ToString() {
			return "ParameterResolverResult[Name=" + this.Name + "]";
		}
		
		/// <inheritdoc />
		public override ITypeDefinition Type {
			// The inferred type is returned as stored and may be null.
			get { return type; }
		}
		
		/// <inheritdoc />
		public override bool TypeIsInstance {
			get {
				return typeIsInstance;
			}
		}
	}
}
