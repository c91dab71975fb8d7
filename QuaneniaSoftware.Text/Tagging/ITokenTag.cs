namespace QuaneniaSoftware.Text.Tagging {

	using QuaneniaSoftware.Text.Lexing;

	/// <summary>
	/// Provides a tag that marks the range of a token.
	/// </summary>
	public interface ITokenTag : ITag {

		/// <summary>
		/// Gets the token that the tag marks.
		/// </summary>
		/// <value>The <see cref="IToken"/> that the tag marks.</value>
		IToken Token { get; }
	}
}
