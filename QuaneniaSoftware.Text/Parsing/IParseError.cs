namespace QuaneniaSoftware.Text.Parsing {

	/// <summary>
	/// Provides the base requirements for an error found by a parser.
	/// </summary>
	public interface IParseError {

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> with which the error is displayed.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/> with which the error is displayed.</value>
		IClassificationType ClassificationType { get; }

		/// <summary>
		/// Gets the description of the error.
		/// </summary>
		/// <value>The description of the error.</value>
		string Description { get; }

		/// <summary>
		/// Gets the severity of the error.
		/// </summary>
		/// <value>A <see cref="ParseErrorLevel"/>.</value>
		ParseErrorLevel Level { get; }

		/// <summary>
		/// Gets the text position range of the error.
		/// </summary>
		/// <value>The <see cref="TextPositionRange"/> of the error.</value>
		TextPositionRange PositionRange { get; }

	}

}
