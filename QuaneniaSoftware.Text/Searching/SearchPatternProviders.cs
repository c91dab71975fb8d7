namespace QuaneniaSoftware.Text.Searching {

	using QuaneniaSoftware.Text.Searching.Implementation;

	/// <summary>
	/// Provides the built-in search pattern providers.
	/// </summary>
	public static class SearchPatternProviders {

		/// <summary>
		/// The provider of normal text, which finds the find text literally.
		/// </summary>
		public static readonly ISearchPatternProvider Normal = new NormalSearchPatternProvider();

		/// <summary>
		/// The provider of regular expressions, which reads the find text as a .NET regular expression and the replace
		/// text as its substitution pattern.
		/// </summary>
		public static readonly ISearchPatternProvider RegularExpression = new RegularExpressionSearchPatternProvider();

		/// <summary>
		/// The provider of wildcards: <c>*</c> stands for any characters of a line, <c>?</c> for any one character,
		/// <c>#</c> for a digit, <c>[…]</c> for one of a set of characters (<c>[!…]</c> for one not in it), and
		/// <c>\</c> makes the next character literal.
		/// </summary>
		public static readonly ISearchPatternProvider Wildcard = new WildcardSearchPatternProvider();
	}
}
