using QuaneniaSoftware.Text.Languages.Python.Reflection;
using QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation;
using System;

namespace QuaneniaSoftware.Text.Languages.Python.Resolution.Implementation {

	/// <summary>
	/// Represents the type of a symbol, variable, field, or method in a Python source document.
	/// </summary>
	internal class FieldResolverResult : ResolverResultBase, IFieldResolverResult {

		private String name;
		private ITypeDefinition type;
		private bool typeIsInstance;

		/// <summary>
		/// Initializes a new instance of the <see cref="FieldResolverResult"/> class.
		/// </summary>
		/// <param name="field">The referenced <see cref="IFieldDefinition"/>.</param>
		/// <param name="name">The name of the result.</param>
		/// <param name="typeDef">The <see cref="ITypeDefinition"/> of the result.</param>
		/// <param name="typeIsInstance">Whether the result is an instance of <paramref name="typeDef"/> or a <see cref="Type"/> wrapper around it.</param>
		/// <exception cref="ArgumentNullException"><paramref name="field"/> is <see langword="null"/>.</exception>
		public FieldResolverResult(IFieldDefinition field, String name, ITypeDefinition typeDef, bool typeIsInstance) {
			if (field == null)
				throw new ArgumentNullException("field");

			// Set fields
			this.Field = field;
			// A null name falls back to the field's own name.
			this.name = name ?? field.Name;
			// The type is not null-checked, so Type may return null.
			this.type = typeDef;
			this.typeIsInstance = typeIsInstance;
		}

		/// <summary>
		///  Gets a copy of the result with a specific name alias.
		/// </summary>
		/// <param name="alias">The alias.</param>
		/// <returns>A copy of the result.</returns>
		public override IResolverResult Clone(String alias) {
			// A null alias keeps the current name; the field, type and instance flag carry over
			// unchanged.
			return new FieldResolverResult(this.Field, alias ?? this.Name, this.Type, this.TypeIsInstance);
		}

		/// <summary>
		/// Gets the <see cref="IFieldDefinition"/> that is referenced by this result.
		/// </summary>
		/// <value>The <see cref="IFieldDefinition"/> that is referenced by this result.</value>
		public IFieldDefinition Field { get; private set; }

		/// <summary>
		/// Gets the <see cref="ResolverResultKind"/> of the result.
		/// </summary>
		/// <value>The <see cref="ResolverResultKind"/> of the result.</value>
		public override ResolverResultKind Kind {
			get { return ResolverResultKind.Field; }
		}

		/// <summary>
		/// Gets the name of the result.
		/// </summary>
		/// <value>The name of the result.</value>
		public override String Name {
			get { return this.name; }
		}

		/// <summary>
		/// Returns a <see cref="String"/> that represents the current <see cref="Object"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="String"/> that represents the current <see cref="Object"/>.
		/// </returns>
		public override String ToString() {
			return "FieldResolverResult[Name=" + this.Name + "]";
		}

		/// <summary>
		/// Gets the <see cref="ITypeDefinition"/> of the result.
		/// </summary>
		/// <value>The <see cref="ITypeDefinition"/> of the result.</value>
		public override ITypeDefinition Type {
			get { return this.type; }
		}

		/// <summary>
		/// Gets whether the result is an instance of <see cref="Type"/> or a <see cref="Type"/> wrapper around it.
		/// </summary>
		/// <value>Whether the result is an instance of <see cref="Type"/> or a <see cref="Type"/> wrapper around it.</value>
		public override Boolean TypeIsInstance {
			get { return this.typeIsInstance; }
		}
	}

}
