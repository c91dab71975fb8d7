namespace QuaneniaSoftware.Text.Lexing.Implementation {

	/// <summary>
	/// Provides the base class for a class that lists the lexical state ids of a language as constants and describes them.
	/// </summary>
	public abstract class LexicalStateIdProviderBase {

		/// <summary>
		/// Returns whether the provider contains the specified id.
		/// </summary>
		/// <param name="id">The id to check.</param>
		/// <returns><c>true</c> if the id is provided; otherwise, <c>false</c>.</returns>
		public abstract bool ContainsId(int id);

		/// <summary>
		/// Returns the description of the specified id.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <returns>The description of the id, or <c>null</c> if the id is not provided.</returns>
		public abstract string GetDescription(int id);

		/// <summary>
		/// Returns the key of the specified id.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <returns>The key of the id, or <c>null</c> if the id is not provided.</returns>
		public abstract string GetKey(int id);

		/// <summary>
		/// Gets the maximum id in the ordinal list of ids.
		/// </summary>
		/// <value>The maximum id.</value>
		public abstract int MaxId { get; }

		/// <summary>
		/// Gets the minimum id in the ordinal list of ids.
		/// </summary>
		/// <value>The minimum id.</value>
		public abstract int MinId { get; }

	}

}
