using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Parsing;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Debugging.Implementation
{
	/// <summary>
	/// Represents a proxy for <see cref="IParseError"/> instances.
	/// </summary>
	internal class ParseErrorProxy : IParseError
	{
		private IParseError error;

		/// <summary>
		/// Initializes a new instance of the <see cref="ParseErrorProxy"/> class.
		/// </summary>
		/// <param name="error">The <see cref="IParseError"/> being proxied.</param>
		public ParseErrorProxy(IParseError error)
		{
			// The error must not be null; every member reads from it.
			if (error == null)
				throw new ArgumentNullException("error");
			// The proxy only reads from the wrapped error and has no setters of its own.
			this.error = error;
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> of this <see cref="IParseError"/>.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/> of this <see cref="IParseError"/>.</value>
		public IClassificationType ClassificationType
		{
			get { return this.error.ClassificationType; }
		}

		/// <summary>
		/// Gets the description of this <see cref="IParseError"/>.
		/// </summary>
		/// <value>The description of this <see cref="IParseError"/>.</value>
		public string Description
		{
			get { return this.error.Description; }
		}

		/// <summary>
		/// Gets the <see cref="ParseErrorLevel"/> of this <see cref="IParseError"/>.
		/// </summary>
		/// <value>The <see cref="ParseErrorLevel"/> of this <see cref="IParseError"/>.</value>
		public ParseErrorLevel Level
		{
			get { return this.error.Level; }
		}

		/// <summary>
		/// Gets the <see cref="TextPositionRange"/> of this <see cref="IParseError"/>.
		/// </summary>
		/// <value>The <see cref="TextPositionRange"/> of this <see cref="IParseError"/>.</value>
		public TextPositionRange PositionRange
		{
			get { return this.error.PositionRange; }
		}
	}
}
