namespace QuaneniaSoftware.Text.Exceptions {

	using System;

	/// <summary>
	/// Represents an exception raised when a parser debugger cannot do what it is asked, such as when it is not attached.
	/// </summary>
	public class DebuggerException : Exception {

		/// <summary>
		/// Initializes a new instance of the <see cref="DebuggerException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		public DebuggerException(string message) : base(message) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="DebuggerException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="innerException">The exception that caused this one.</param>
		public DebuggerException(string message, Exception innerException) : base(message, innerException) {}

	}

}
