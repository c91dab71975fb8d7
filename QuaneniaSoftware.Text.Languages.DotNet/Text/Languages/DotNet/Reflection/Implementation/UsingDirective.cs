using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	/// <summary>
	/// Represents a <c>using</c> directive.
	/// </summary>
	internal class UsingDirective : IUsingDirective {

		/// <summary>
		/// Initializes a new instance of the <see cref="UsingDirective"/> class.
		/// </summary>
		/// <param name="name">The namespace name of the <c>using</c> directive.</param>
		public UsingDirective(IQualifiedName name) {
			if (name == null) throw new ArgumentNullException("name");
			Name = name;
		}

		/// <summary>
		/// Directives are equal by name alone, so two directives importing the same namespace
		/// compare equal.
		/// </summary>
		public override bool Equals(object obj) {
			var other = obj as UsingDirective;
			if (other == null) return false;
			if (this.Name != null) return this.Name.Equals(other.Name);
			return (other.Name == null);
		}

		/// <summary>
		/// Hashes by Name so directives that Equals treats as equal hash alike.
		/// </summary>
		public override int GetHashCode() {
			if (this.Name != null) return this.Name.GetHashCode();
			return base.GetHashCode();
		}

		public IQualifiedName Name { get; private set; }
		
		public override string ToString() {
			return "UsingDirective[Name=" + this.Name + "]";
		}

	}

}
