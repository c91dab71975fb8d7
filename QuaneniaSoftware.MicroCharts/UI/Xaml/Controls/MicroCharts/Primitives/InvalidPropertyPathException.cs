using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {
	/// <summary>
	/// Represents the exception that is thrown when an invalid property path occurs.
	/// </summary>
	public class InvalidPropertyPathException : Exception {

		/// <overloads>
		/// Initializes a new instance of the <see cref="InvalidPropertyPathException"/> class.
		/// </overloads>
		/// <summary>
		/// Initializes a new instance of the <see cref="InvalidPropertyPathException"/> class.
		/// </summary>
		public InvalidPropertyPathException() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="InvalidPropertyPathException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="innerException">The inner exception.</param>
		public InvalidPropertyPathException(String message, Exception innerException) : base(message, innerException) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="InvalidPropertyPathException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		public InvalidPropertyPathException(String message) : base(message) { }

	}
}
