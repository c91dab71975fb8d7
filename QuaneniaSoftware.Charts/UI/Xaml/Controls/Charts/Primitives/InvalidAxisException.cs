using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives
{
    /// <summary>
    /// Represents an error caused by an axis that cannot plot the data of a series.
    /// </summary>
    public class InvalidAxisException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidAxisException"/>.
        /// </summary>
        public InvalidAxisException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidAxisException"/>.
        /// </summary>
        /// <param name="message">Message to pass to Exception</param>
        public InvalidAxisException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidAxisException"/>.
        /// </summary>
        /// <param name="message">Message to pass to Exception</param>
        /// <param name="innerException">InnerException to pass to Exception</param>
        public InvalidAxisException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
