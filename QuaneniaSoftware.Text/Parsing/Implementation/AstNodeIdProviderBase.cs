namespace QuaneniaSoftware.Text.Parsing.Implementation {

	/// <summary>
	/// Provides the base implementation of a class that holds the AST node IDs of a language.
	/// </summary>
	public abstract class AstNodeIdProviderBase {

		/// <summary>
		/// Returns whether the specified ID is one of the IDs of the provider.
		/// </summary>
		/// <param name="id">The ID to examine.</param>
		/// <returns><c>true</c> if the ID belongs to the provider; otherwise, <c>false</c>.</returns>
		public abstract bool ContainsId(int id);

		/// <summary>
		/// Returns the description of the specified ID.
		/// </summary>
		/// <param name="id">The ID.</param>
		/// <returns>The description of the ID, if known; otherwise, <see langword="null"/>.</returns>
		public abstract string GetDescription(int id);

		/// <summary>
		/// Returns the key of the specified ID.
		/// </summary>
		/// <param name="id">The ID.</param>
		/// <returns>The key of the ID, if known; otherwise, <see langword="null"/>.</returns>
		public abstract string GetKey(int id);

		/// <summary>
		/// Gets the highest ID of the provider.
		/// </summary>
		/// <value>The highest ID of the provider.</value>
		public abstract int MaxId { get; }

		/// <summary>
		/// Gets the lowest ID of the provider.
		/// </summary>
		/// <value>The lowest ID of the provider.</value>
		public abstract int MinId { get; }

	}

}
