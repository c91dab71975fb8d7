using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution.Implementation {

	/// <summary>An implementation of <see cref="IResolverResultSet"/>.</summary>
	internal class ResolverResultSet : IResolverResultSet {

		/// <summary>
		/// Initializes a new instance of the <see cref="ResolverResultSet"/> class.
		/// </summary>
		public ResolverResultSet() {
			// The collection is created once and the property has a private setter, so Results is
			// never null.
			this.Results = new ResolverResultCollection();
		}

		/// <summary>Gets the collection of results.</summary>
		/// <value>The collection of results.</value>
		public IResolverResultCollection Results { get; private set; }

		/// <summary>Returns a <see cref="System.String"/> for this instance.</summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents this instance.
		/// </returns>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.String.Concat(System.String,System.Object,System.String)")]
	public override string ToString() {
		// Shows only the count, as in "ResolverResultSet[Count=2]", to keep debugger views short.
		return "ResolverResultSet[Count=" + this.Results.Count + "]";
	}
	}
}
