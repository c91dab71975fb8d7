namespace QuaneniaSoftware.Text.Languages.Python.Resolution.Implementation {

	/// <summary>
	/// Represents a set of resolver results.
	/// </summary>
	internal class ResolverResultSet : IResolverResultSet {

		/// <summary>
		/// Initializes a new instance of the <see cref="ResolverResultSet"/> class.
		/// </summary>
		public ResolverResultSet() {
			// The collection is created once and never replaced, so Results is never null.
			this.Results = new ResolverResultCollection();
		}

		/// <summary>
		/// Gets a collection of <see cref="IResolverResult"/> instances.
		/// </summary>
		public IResolverResultCollection Results { get; private set; }

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents this instance.
		/// </returns>
		public override string ToString() {
			return "ResolverResultSet[Count=" + this.Results.Count + "]";
		}

	}

}
