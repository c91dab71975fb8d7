namespace QuaneniaSoftware.Text.Tagging.Implementation {

	using QuaneniaSoftware.Text.Lexing;

	/// <summary>
	/// Represents the tag of a token, with the token's classification type.
	/// </summary>
	public class TokenClassificationTag : ITokenTag, IClassificationTag {

		/// <summary>
		/// Initializes a new instance of the <see cref="TokenClassificationTag"/> class.
		/// </summary>
		/// <param name="token">The token.</param>
		/// <param name="classificationType">The classification type of the token, or <c>null</c>.</param>
		public TokenClassificationTag(IToken token, IClassificationType classificationType) {
			this.Token = token;
			this.ClassificationType = classificationType;
		}

		/// <summary>
		/// Gets the classification type of the token.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/> of the token, or <c>null</c>.</value>
		public IClassificationType ClassificationType { get; private set; }

		/// <summary>
		/// Gets the token.
		/// </summary>
		/// <value>The <see cref="IToken"/>.</value>
		public IToken Token { get; private set; }
	}
}
