namespace QuaneniaSoftware.Text.RegularExpressions {

	using System;

	/// <summary>
	/// The exception thrown when a regular expression pattern cannot be parsed.
	/// </summary>
	public class InvalidRegexPatternException : Exception {

		/// <summary>
		/// Initializes a new instance of the <see cref="InvalidRegexPatternException"/> class.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public InvalidRegexPatternException(string message) : base(message) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="InvalidRegexPatternException"/> class.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="innerException">The exception that caused this one.</param>
		public InvalidRegexPatternException(string message, Exception innerException) : base(message, innerException) {}

	}

}
