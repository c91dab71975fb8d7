using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	internal class ExternalAliasDirective : IExternalAliasDirective {
		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalAliasDirective"/> class.
		/// </summary>
		/// <param name="alias">The alias identifier.</param>
		/// <exception cref="ArgumentNullException"><paramref name="alias" /> is <c>null</c> or empty.</exception>
		public ExternalAliasDirective(string alias) {
			// An empty alias is rejected with the same exception as a null one.
			if (String.IsNullOrEmpty(alias))
				throw new ArgumentNullException(nameof(alias));

			this.Alias = alias;
		}

		/// <summary>
		/// Gets a value indicating the alias identifier.
		/// </summary>
		/// <value>A value indicating the alias identifier.</value>
		public string Alias { get; private set; }

		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		/// <param name="obj">The <see cref="T:System.Object" /> to compare with the current <see cref="T:System.Object" />.</param>
		/// <returns>
		/// <see langword="true" /> if the specified object is equal to the current object; otherwise, <see langword="false" />.
		/// </returns>
		public override bool Equals(object obj) {
			var o = obj as ExternalAliasDirective;
			if (o == null)
				return false;
			return (this.Alias == o.Alias);
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		///   <see cref="System.Int32" />.
		/// </returns>
		public override int GetHashCode() {
			// The alias is never null or empty after construction, so the base hash fallback is
			// only a guard; equal aliases give equal hashes, as Equals requires.
			return ((!String.IsNullOrEmpty(this.Alias)) ? this.Alias.GetHashCode() : base.GetHashCode());
		}

		/// <summary>
		/// Returns a <see cref="T:System.String" /> that represents the current <see cref="T:System.Object" />.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String" /> that represents the current <see cref="T:System.Object" />.
		/// </returns>
		public override string ToString() {
			return "ExternalAliasDirective[Alias=" + this.Alias + "]";
		}
	}
}
