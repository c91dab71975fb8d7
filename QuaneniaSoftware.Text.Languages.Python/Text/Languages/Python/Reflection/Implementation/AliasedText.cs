using System;
using System.Linq;
using System.Text;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation
{
    /// <summary>
    /// Represents text with a possible alias.
    /// </summary>
    internal class AliasedText : IAliasedText
    {
        /// <summary>
        /// Shared instance for a wildcard import entry, with no alias.
        /// </summary>
        public static readonly IAliasedText Star = new AliasedText("*");

        /// <summary>
        /// Initializes a new instance of the <see cref="AliasedText"/> class.
        /// </summary>
        public AliasedText(string text, string alias = null)
        {
            this.Text = text;
            this.Alias = alias;
        }

        /// <summary>
        /// Gets the alias.
        /// </summary>
        public string Alias { get; private set; }

        /// <summary>
        /// Gets the text.
        /// </summary>
        public string Text { get; private set; }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append(this.Text);
            // A null or empty alias prints the text alone. Text "os" with alias "o" gives "os as
            // o".
            if (!String.IsNullOrEmpty(this.Alias))
            {
                sb.Append(" as ");
                sb.Append(this.Alias);
            }
            return sb.ToString();
        }
    }
}
