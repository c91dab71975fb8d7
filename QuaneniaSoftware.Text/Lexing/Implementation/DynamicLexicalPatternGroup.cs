namespace QuaneniaSoftware.Text.Lexing.Implementation {

	using System;
	using System.Collections.Generic;
	using System.Text;
	using System.Text.RegularExpressions;
	using QuaneniaSoftware.Text.RegularExpressions;

	/// <summary>
	/// Represents a group of patterns of a <see cref="DynamicLexicalState"/> that all make the same kind of token.
	/// </summary>
	public class DynamicLexicalPatternGroup {

		private Regex regex;

		/// <summary>
		/// Initializes a new instance of the <see cref="DynamicLexicalPatternGroup"/> class.
		/// </summary>
		/// <param name="type">How the patterns are read.</param>
		/// <param name="tokenKey">The key of the tokens the group makes, or <c>null</c> for the state's default token.</param>
		/// <param name="classificationType">The <see cref="IClassificationType"/> of the tokens, or <c>null</c>.</param>
		public DynamicLexicalPatternGroup(DynamicLexicalPatternType type, string tokenKey, IClassificationType classificationType) {
			this.Type = type;
			this.TokenKey = tokenKey;
			this.ClassificationType = classificationType;
			this.Patterns = new List<DynamicLexicalPattern>();
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> of the tokens the group makes.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/>, or <c>null</c>.</value>
		public IClassificationType ClassificationType { get; private set; }

		/// <summary>
		/// Returns the length of the match of the group at the specified offset.
		/// </summary>
		/// <param name="lexer">The <see cref="DynamicLexer"/> whose macros the patterns name.</param>
		/// <param name="text">The whole text.</param>
		/// <param name="offset">The offset at which the match must start.</param>
		/// <returns>The length of the match; <c>0</c> if there is none.</returns>
		internal int Match(DynamicLexer lexer, string text, int offset) {
			if (this.regex == null)
				this.regex = this.CreateRegex(lexer);

			Match match = this.regex.Match(text, offset);
			return (match.Success ? match.Length : 0);
		}

		/// <summary>
		/// Builds the regular expression of the group: anchored at the start offset, with the look-behind before and
		/// the look-ahead after the alternation of the patterns.
		/// </summary>
		private Regex CreateRegex(DynamicLexer lexer) {
			List<string> patterns = new List<string>();
			foreach (DynamicLexicalPattern pattern in this.Patterns) {
				if (!String.IsNullOrEmpty(pattern.Pattern))
					patterns.Add(pattern.Pattern);
			}

			if (this.Type == DynamicLexicalPatternType.Explicit) {
				// Alternatives are tried in order, so the longest literal goes first and wins over its prefixes
				patterns.Sort((x, y) => y.Length.CompareTo(x.Length));
				for (int index = 0; index < patterns.Count; index++)
					patterns[index] = Regex.Escape(patterns[index]);
			}
			else {
				for (int index = 0; index < patterns.Count; index++)
					patterns[index] = lexer.ExpandMacros(patterns[index]);
			}

			StringBuilder expression = new StringBuilder(@"\G");
			if (!String.IsNullOrEmpty(this.LookBehindPattern))
				expression.Append("(?<=").Append(lexer.ExpandMacros(this.LookBehindPattern)).Append(')');
			expression.Append("(?:");
			if (patterns.Count == 0) {
				// A group without patterns never matches
				expression.Append("(?!)");
			}
			else {
				for (int index = 0; index < patterns.Count; index++) {
					if (index > 0)
						expression.Append('|');
					expression.Append("(?:").Append(patterns[index]).Append(')');
				}
			}
			expression.Append(')');
			if (!String.IsNullOrEmpty(this.LookAheadPattern))
				expression.Append("(?=").Append(lexer.ExpandMacros(this.LookAheadPattern)).Append(')');

			try {
				return new Regex(expression.ToString(), RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant);
			}
			catch (ArgumentException ex) {
				throw new InvalidRegexPatternException(String.Format(System.Globalization.CultureInfo.CurrentCulture,
					"The patterns of the lexical pattern group '{0}' are not a valid regular expression: {1}", this.TokenKey, ex.Message), ex);
			}
		}

		/// <summary>
		/// Gets or sets a regular expression that must match right after a match of the group, without being part of it.
		/// </summary>
		/// <value>The look-ahead pattern, or <c>null</c>.</value>
		public string LookAheadPattern { get; set; }

		/// <summary>
		/// Gets or sets a regular expression that must match right before a match of the group.
		/// </summary>
		/// <value>The look-behind pattern, or <c>null</c>.</value>
		public string LookBehindPattern { get; set; }

		/// <summary>
		/// Gets the patterns of the group.
		/// </summary>
		/// <value>The list of <see cref="DynamicLexicalPattern"/> objects.</value>
		public IList<DynamicLexicalPattern> Patterns { get; private set; }

		/// <summary>
		/// Gets or sets the id of the tokens the group makes.
		/// </summary>
		/// <value>The token id, or <c>null</c> for the default token id of the state.</value>
		public int? TokenId { get; set; }

		/// <summary>
		/// Gets the key of the tokens the group makes.
		/// </summary>
		/// <value>The token key, or <c>null</c>.</value>
		public string TokenKey { get; private set; }

		/// <summary>
		/// Gets how the patterns are read.
		/// </summary>
		/// <value>A <see cref="DynamicLexicalPatternType"/>.</value>
		public DynamicLexicalPatternType Type { get; private set; }

	}

}
