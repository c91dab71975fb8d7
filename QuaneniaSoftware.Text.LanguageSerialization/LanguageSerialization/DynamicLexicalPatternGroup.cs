namespace QuaneniaSoftware.Text.LanguageSerialization {

	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using QuaneniaSoftware.Text.Lexing.Implementation;

	/// <summary>
	/// Represents a group of patterns of a <see cref="DynamicLexicalState"/> that give one kind of token.
	/// </summary>
	public class DynamicLexicalPatternGroup {

		/// <summary>
		/// Initializes a new instance of the <see cref="DynamicLexicalPatternGroup"/> class, of explicit patterns.
		/// </summary>
		public DynamicLexicalPatternGroup() {
			this.Patterns = new ObservableCollection<string>();
			this.Type = DynamicLexicalPatternType.Explicit;
		}

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		#region PUBLIC PROCEDURES
		/////////////////////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Gets or sets whether the patterns match letters of either case; <c>null</c> takes the state's default.
		/// </summary>
		/// <value>A <see cref="LanguageSerialization.CaseSensitivity"/> value, or <c>null</c>.</value>
		public CaseSensitivity? CaseSensitivity { get; set; }

		/// <summary>
		/// Gets or sets the key of the classification type of the tokens; empty takes the state's default.
		/// </summary>
		/// <value>The classification type key.</value>
		public string ClassificationTypeKey { get; set; }

		/// <summary>
		/// Returns a deep copy of the group.
		/// </summary>
		/// <returns>The copy.</returns>
		public object Clone() {
			DynamicLexicalPatternGroup clone = (DynamicLexicalPatternGroup)this.MemberwiseClone();
			clone.Patterns = new ObservableCollection<string>(this.Patterns);
			return clone;
		}

		/// <summary>
		/// Gets or sets a pattern the text after a match must match, without being part of the token.
		/// </summary>
		/// <value>The look-ahead pattern.</value>
		public string LookAheadPattern { get; set; }

		/// <summary>
		/// Gets or sets a pattern the text before a match must match.
		/// </summary>
		/// <value>The look-behind pattern.</value>
		public string LookBehindPattern { get; set; }

		/// <summary>
		/// Gets the patterns: literal texts for <see cref="DynamicLexicalPatternType.Explicit"/> groups, else regular expressions
		/// that may refer to macros as <c>{Key}</c>.
		/// </summary>
		/// <value>The patterns.</value>
		public IList<string> Patterns { get; private set; }

		/// <summary>
		/// Sorts strings in the order the pattern editor shows them: by ordinal value, ignoring case for insensitive groups.
		/// </summary>
		/// <param name="strings">The strings to sort.</param>
		/// <param name="caseSensitivity">The case sensitivity of the group.</param>
		public static void SortStrings(List<string> strings, CaseSensitivity caseSensitivity) {
			if (strings == null)
				throw new ArgumentNullException("strings");

			if (caseSensitivity == LanguageSerialization.CaseSensitivity.Insensitive) {
				// Ties in either case keep a fixed order: upper case first
				strings.Sort(delegate(string x, string y) {
					int result = String.Compare(x, y, StringComparison.OrdinalIgnoreCase);
					return (result != 0) ? result : String.CompareOrdinal(x, y);
				});
			}
			else
				strings.Sort(StringComparer.Ordinal);
		}

		/// <summary>
		/// Gets or sets the key of the tokens; empty takes the state's default.
		/// </summary>
		/// <value>The token key.</value>
		public string TokenKey { get; set; }

		/// <summary>
		/// Returns the text shown for the group: its token key and first patterns.
		/// </summary>
		/// <returns>The text.</returns>
		public override string ToString() {
			string patterns = String.Join(" ", this.Patterns);
			if (patterns.Length > 40)
				patterns = patterns.Substring(0, 40) + "...";
			return String.IsNullOrEmpty(this.TokenKey) ? patterns : this.TokenKey + ": " + patterns;
		}

		/// <summary>
		/// Gets or sets whether the patterns are literal texts or regular expressions.
		/// </summary>
		/// <value>A <see cref="DynamicLexicalPatternType"/> value.</value>
		public DynamicLexicalPatternType Type { get; set; }

		#endregion

	}

}
