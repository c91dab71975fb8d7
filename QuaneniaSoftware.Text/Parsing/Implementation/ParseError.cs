using QuaneniaSoftware.Text.Implementation;

namespace QuaneniaSoftware.Text.Parsing.Implementation {

	/// <summary>
	/// Represents an error found by a parser.
	/// </summary>
	public class ParseError : IParseError {

		private static readonly IClassificationType errorClassificationType = new ClassificationType("SyntaxError", "Syntax Error");
		private static readonly IClassificationType informationClassificationType = new ClassificationType("Information", "Information");
		private static readonly IClassificationType warningClassificationType = new ClassificationType("Warning", "Warning");

		/// <summary>
		/// Initializes a new instance of the <c>ParseError</c> class.
		/// </summary>
		/// <param name="level">The severity of the error.</param>
		/// <param name="description">The description of the error.</param>
		/// <param name="positionRange">The text position range of the error.</param>
		public ParseError(ParseErrorLevel level, string description, TextPositionRange positionRange) {
			this.Level = level;
			this.Description = description;
			this.PositionRange = positionRange;
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> with which the error is displayed, which follows its level.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/> with which the error is displayed.</value>
		public IClassificationType ClassificationType {
			get {
				switch (this.Level) {
					case ParseErrorLevel.Information:
						return informationClassificationType;
					case ParseErrorLevel.Warning:
						return warningClassificationType;
					default:
						return errorClassificationType;
				}
			}
		}

		/// <summary>
		/// Gets the description of the error.
		/// </summary>
		/// <value>The description of the error.</value>
		public string Description { get; private set; }

		/// <summary>
		/// Gets the severity of the error.
		/// </summary>
		/// <value>A <see cref="ParseErrorLevel"/>.</value>
		public ParseErrorLevel Level { get; private set; }

		/// <summary>
		/// Gets the text position range of the error.
		/// </summary>
		/// <value>The <see cref="TextPositionRange"/> of the error.</value>
		public TextPositionRange PositionRange { get; private set; }

	}

}
