using System;

namespace QuaneniaSoftware.Text.Parsing.LLParser {
  
	/// <summary>
	/// Represents an exception caused within a parser's construction logic.
	/// </summary>
	public class InvalidGrammarException : Exception {

	    /// <summary>
	    /// Initializes a new instance of the <see cref="InvalidGrammarException" /> class.
	    /// </summary>
		public InvalidGrammarException() : base() {}

	    /// <summary>
	    /// Initializes a new instance of the <see cref="InvalidGrammarException" /> class.
	    /// </summary>
	    /// <param name="message">The message that describes the exception.</param>
		public InvalidGrammarException(string message) : base(message) {}
    
	    /// <summary>
	    /// Initializes a new instance of the <see cref="InvalidGrammarException" /> class.
	    /// </summary>
		/// <param name="message">The message that describes the exception.</param>
	    /// <param name="innerException">An inner exception to associate with this exception.</param>
		public InvalidGrammarException(string message, Exception innerException) : base(message, innerException) {}

	}

}
