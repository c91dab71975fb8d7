using System;
using QuaneniaSoftware.Text.Languages.Python.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Reflection;
using QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation;

namespace QuaneniaSoftware.Text.Languages.Python.Resolution.Implementation {

	/// <summary>
	/// Represents the result of a type resolution operation.
	/// </summary>
	internal class TypeResolverResult : ResolverResultBase, ITypeResolverResult {

		private string name;
		private ITypeDefinition type;
		private bool typeIsInstance;

		/// <summary>
		/// Initializes a new instance of the <see cref="TypeResolverResult"/> class.
		/// </summary>
		/// <param name="type">The type.</param>
		/// <param name="name">The name of the value type.</param>
		/// <param name="typeIsInstance">Whether the instance of the type is being returned.</param>
		/// <exception cref="ArgumentNullException"><paramref name="type"/> is <see langword="null"/>.</exception>
		public TypeResolverResult(ITypeDefinition type, string name, bool typeIsInstance) {
			if (type == null) throw new ArgumentNullException("type");
			this.type = type;
			// When name is null the type's own name is used, so Clone(null) keeps the current
			// name.
			this.name = name ?? type.Name;
			this.typeIsInstance = typeIsInstance;
		}

		/// <summary>
		/// Clones the result using an alternate name.
		/// </summary>
		/// <returns>A clone of the instance.</returns>
		public override IResolverResult Clone(string alias) {
			// A null alias keeps the current name. Type and instance flag are carried over
			// unchanged.
			return new TypeResolverResult(Type, alias ?? Name, TypeIsInstance);
		}

		/// <summary>
		/// Gets the kind of resolver result.
		/// </summary>
		public override ResolverResultKind Kind {
			get { return ResolverResultKind.Type; }
		}

		/// <summary>
		/// Gets the name of the result.
		/// </summary>
		public override string Name {
			get { return name; }
		}

		/// <summary>
		/// Returns a <see cref="string"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="string"/> that represents this instance.
		/// </returns>
		public override string ToString() {
			return "TypeResolverResult[Name=" + Name + "]";
		}

		/// <summary>
		/// Gets the type of the result.
		/// </summary>
		public override ITypeDefinition Type {
			get { return this.type; }
		}

		/// <summary>
		/// Gets whether the specified type is an instance of the type (vs. representing the type itself).
		/// </summary>
		public override bool TypeIsInstance {
			get { return this.typeIsInstance; }
		}

	}

}
