using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives
{
    /// <summary>
    /// Represents an error caused by an invalid property path.
    /// </summary>
    public class InvalidPropertyPathException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidPropertyPathException"/>.
        /// </summary>
        public InvalidPropertyPathException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidPropertyPathException"/>.
        /// </summary>
        /// <param name="message">Message to pass to Exception</param>
        /// <param name="innerException">InnerException to pass to Exception</param>
        public InvalidPropertyPathException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidPropertyPathException"/>.
        /// </summary>
        /// <param name="message">Message to pass to Exception</param>
        public InvalidPropertyPathException(string message)
            : base(message)
        {
        }
    }
}
