namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;

	/// <summary>
	/// One namespace block in a source file, with the directives declared inside it.
	/// </summary>
	internal class NamespaceDeclaration : INamespaceDeclaration {
		private string fullName;
		
		/// <summary>
		/// Initializes a new instance of the NamespaceDeclaration class.
		/// </summary>
		/// <param name="name">The namespace name.</param>
		/// <param name="parent">The parent <see cref="INamespaceDeclaration"/>.</param>
		public NamespaceDeclaration(string name, INamespaceDeclaration parent) {
			if (name == null)
				throw new ArgumentNullException("name");
			
			this.Name = name;
			this.Parent = parent;
			this.ExternalAliasDirectives = new List<IExternalAliasDirective>();
			this.AliasedUsingDirectives = new List<IAliasedUsingDirective>();
			this.UsingDirectives = new List<IUsingDirective>();
		}

		/// <summary>
		/// Turns the directive lists into arrays, so later code can no longer add to or remove from
		/// them.
		/// </summary>
		internal void Freeze() {
			if (this.AliasedUsingDirectives != null)
				this.AliasedUsingDirectives = this.AliasedUsingDirectives.ToArray();
			if (this.ExternalAliasDirectives != null)
				this.ExternalAliasDirectives = this.ExternalAliasDirectives.ToArray();
			if (this.UsingDirectives != null)
				this.UsingDirectives = this.UsingDirectives.ToArray();
		}
		
		/// <summary>
		/// Gets the <see cref="IList&lt;T&gt;"/> of <see cref="IAliasedUsingDirective"/> declared for this namespace declaration.
		/// </summary>
		public IList<IAliasedUsingDirective> AliasedUsingDirectives { get; private set; }

		/// <summary>
		/// Gets the <see cref="IList&lt;T&gt;"/> of <see cref="IExternalAliasDirective"/> declared for this namespace declaration.
		/// </summary>
		public IList<IExternalAliasDirective> ExternalAliasDirectives { get; private set; }

		/// <summary>
		/// Gets the fully qualified name of the namespace.
		/// </summary>
		public string FullName {
			get {
				// Built once by walking up the parents and cached, which assumes the name and
				// parent never change.
				if (this.fullName == null) {
					StringBuilder result = new StringBuilder();
					INamespaceDeclaration current = this;
					while (current != null) {
						// Names are added at the front. An empty name, as for the global
						// namespace, is skipped with no dot, so A inside B inside the global
						// namespace gives "B.A".
						if (!string.IsNullOrEmpty(current.Name) && (result.Length > 0))
							result.Insert(0, ".");
						result.Insert(0, current.Name);
						
						current = current.Parent;
					}
					
					this.fullName = result.ToString();
				}
				return this.fullName;
			}
		}
		
		/// <summary>
		/// Serves as a hash function for this type.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="T:System.Object"/>.
		/// </returns>
		public override int GetHashCode() {
			// Only the name is hashed, so declarations with the same short name under different
			// parents share a hash code.
			return this.Name.GetHashCode();
		}

		/// <summary>
		/// Gets the namespace name.
		/// </summary>
		public string Name { get; private set; }

		/// <summary>
		/// Gets the parent declaration.
		/// </summary>
		public INamespaceDeclaration Parent { get; private set; }
		
		/// <summary>
		/// Gets the <see cref="List&lt;T&gt;"/> of <see cref="IUsingDirective"/> declared for this namespace declaration.
		/// </summary>
		public IList<IUsingDirective> UsingDirectives { get; private set; }
	}
}
