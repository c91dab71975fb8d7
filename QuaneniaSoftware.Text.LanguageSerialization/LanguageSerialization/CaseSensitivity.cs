namespace QuaneniaSoftware.Text.LanguageSerialization {

	/// <summary>
	/// Specifies whether the patterns of a lexical pattern group match letters of either case.
	/// </summary>
	public enum CaseSensitivity {

		/// <summary>
		/// Letters match only in the case they are written in.
		/// </summary>
		Sensitive,

		/// <summary>
		/// Letters match in either case.
		/// </summary>
		Insensitive,

	}

}
