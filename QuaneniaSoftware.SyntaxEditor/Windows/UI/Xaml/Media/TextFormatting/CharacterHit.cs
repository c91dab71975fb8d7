namespace Windows.UI.Xaml.Media.TextFormatting {

	/// <summary>
	/// Identifies a character of a formatted line and which of its edges was hit.
	/// </summary>
	internal struct CharacterHit {

		private int firstCharacterIndex;
		private int trailingLength;

		/// <summary>
		/// Initializes a new instance of the <c>CharacterHit</c> structure.
		/// </summary>
		/// <param name="firstCharacterIndex">The index of the character that was hit.</param>
		/// <param name="trailingLength">Zero for the leading edge; the character's length for the trailing edge.</param>
		public CharacterHit(int firstCharacterIndex, int trailingLength) {
			this.firstCharacterIndex = firstCharacterIndex;
			this.trailingLength = trailingLength;
		}

		/// <summary>
		/// Gets the index of the character that was hit.
		/// </summary>
		public int FirstCharacterIndex {
			get { return this.firstCharacterIndex; }
		}

		/// <summary>
		/// Gets zero for the leading edge, or the character's length for the trailing edge.
		/// </summary>
		public int TrailingLength {
			get { return this.trailingLength; }
		}

	}

}
