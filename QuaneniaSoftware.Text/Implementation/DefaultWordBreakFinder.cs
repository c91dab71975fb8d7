namespace QuaneniaSoftware.Text.Implementation {

	/// <summary>
	/// Represents the default word break finder: a word is a run of letters, digits and the characters in
	/// <see cref="DefaultWordContainsAdditionalCharacters"/>, or a run of other non-whitespace characters, and a line
	/// break is a word break of its own.
	/// </summary>
	public class DefaultWordBreakFinder : IWordBreakFinder {

		/// <summary>
		/// Gets the characters other than letters and digits that are part of words.
		/// </summary>
		/// <value>The characters other than letters and digits that are part of words.</value>
		public static string DefaultWordContainsAdditionalCharacters {
			get {
				return "_";
			}
		}

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		#region NON-PUBLIC PROCEDURES
		/////////////////////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// The classes of characters; a word is a run of characters of one class.
		/// </summary>
		private enum CharacterClass {
			Whitespace,
			LineBreak,
			Word,
			Other,
		}

		/// <summary>
		/// Returns the class of the specified character.
		/// </summary>
		/// <param name="ch">The character.</param>
		/// <returns>The class of the character.</returns>
		private static CharacterClass GetCharacterClass(char ch) {
			if ((ch == '\n') || (ch == '\r'))
				return CharacterClass.LineBreak;
			if (char.IsWhiteSpace(ch))
				return CharacterClass.Whitespace;
			if ((char.IsLetterOrDigit(ch)) || (DefaultWordContainsAdditionalCharacters.IndexOf(ch) != -1))
				return CharacterClass.Word;
			return CharacterClass.Other;
		}

		#endregion

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		#region PUBLIC PROCEDURES
		/////////////////////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Returns the offset of the start of the word that follows the specified offset: the rest of the current word
		/// and the whitespace after it are skipped.
		/// </summary>
		/// <param name="snapshotOffset">The <see cref="TextSnapshotOffset"/> at which to start.</param>
		/// <returns>The offset of the start of the next word.</returns>
		public int FindNextWordStart(TextSnapshotOffset snapshotOffset) {
			ITextSnapshot text = snapshotOffset.Snapshot;
			int offset = snapshotOffset.Offset;
			if (offset >= text.Length)
				return text.Length;

			CharacterClass characterClass = GetCharacterClass(text[offset]);
			if (characterClass == CharacterClass.LineBreak) {
				// A line break is passed as a whole, "\r\n" included
				if ((text[offset] == '\r') && (offset + 1 < text.Length) && (text[offset + 1] == '\n'))
					return offset + 2;
				return offset + 1;
			}

			if (characterClass != CharacterClass.Whitespace) {
				while ((offset < text.Length) && (GetCharacterClass(text[offset]) == characterClass))
					offset++;
			}
			while ((offset < text.Length) && (GetCharacterClass(text[offset]) == CharacterClass.Whitespace))
				offset++;
			return offset;
		}

		/// <summary>
		/// Returns the offset of the start of the word that precedes the specified offset: the whitespace before the
		/// offset and then the word before it are skipped.
		/// </summary>
		/// <param name="snapshotOffset">The <see cref="TextSnapshotOffset"/> at which to start.</param>
		/// <returns>The offset of the start of the previous word.</returns>
		public int FindPreviousWordStart(TextSnapshotOffset snapshotOffset) {
			ITextSnapshot text = snapshotOffset.Snapshot;
			int offset = System.Math.Min(snapshotOffset.Offset, text.Length);

			while ((offset > 0) && (GetCharacterClass(text[offset - 1]) == CharacterClass.Whitespace))
				offset--;
			if (offset == 0)
				return 0;

			CharacterClass characterClass = GetCharacterClass(text[offset - 1]);
			if (characterClass == CharacterClass.LineBreak) {
				// A line break is passed as a whole, "\r\n" included
				if ((text[offset - 1] == '\n') && (offset > 1) && (text[offset - 2] == '\r'))
					return offset - 2;
				return offset - 1;
			}

			while ((offset > 0) && (GetCharacterClass(text[offset - 1]) == characterClass))
				offset--;
			return offset;
		}

		#endregion

	}

}
