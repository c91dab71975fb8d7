namespace QuaneniaSoftware.Text.Languages.Python.Resolution {
	/// <summary>
	/// Defines the result of a resolver request for an expression.
	/// </summary>
	public interface IResolverResultSet {

		/// <summary>
		/// Gets a collection of full reference results.
		/// </summary>
		IResolverResultCollection Results { get; }

	}

}
