using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	/// <summary>
	/// Represents an aliased <c>using</c> directive.
	/// </summary>
	internal class AliasedUsingDirective : UsingDirective, IAliasedUsingDirective {

		/// <summary>
		/// Initializes a new instance of the <see cref="AliasedUsingDirective"/> class.
		/// </summary>
		/// <param name="alias">The alias of the <c>using</c> directive.</param>
		/// <param name="name">The qualified name of the <c>using</c> directive.</param>
		public AliasedUsingDirective(string alias, IQualifiedName name) : base(name) {
			// Both null and empty aliases are rejected, so Alias is always a non-empty string.
			if (string.IsNullOrEmpty(alias)) throw new ArgumentNullException("alias");
			
			this.Alias = alias;
		}
	
		public string Alias { get; private set; }

		public override bool Equals(object obj) {
			var other = obj as AliasedUsingDirective;
			if (other == null) return false;
			// Equal only when both the alias and the name match; base.Equals compares the names.
			return ((this.Alias == other.Alias) && base.Equals(obj));
		}

		public override int GetHashCode() {
			// Hashes by alias alone. Directives with one alias but different names share a hash
			// yet stay unequal, which still holds because equal directives always share an alias.
			if (!string.IsNullOrEmpty(this.Alias)) return this.Alias.GetHashCode();
			return base.GetHashCode();
		}

		public override string ToString() {
			return "AliasedUsingDirective[Alias=" + this.Alias + ", Name=" + this.Name + "]";
		}

	}

}
