namespace QuaneniaSoftware.Text.Analysis.Implementation {

	/// <summary>
	/// Represents a line commenter for languages whose line comments start with a delimiter and run to the end of the
	/// line, such as <c>//</c>.
	/// </summary>
	public class LineBasedLineCommenter : ILineCommenter {

		/// <summary>
		/// Gets or sets the delimiter that starts a line comment.
		/// </summary>
		/// <value>The delimiter that starts a line comment.</value>
		public string StartDelimiter { get; set; }

		/// <summary>
		/// Removes the start delimiter from each line of the range whose text, after leading whitespace, starts with it.
		/// </summary>
		/// <param name="snapshotRange">The <see cref="TextSnapshotRange"/> whose lines are uncommented; a range that ends
		/// at the start of a line does not include that line.</param>
		/// <param name="options">The <see cref="ITextChangeOptions"/> of the text change.</param>
		public void Uncomment(TextSnapshotRange snapshotRange, ITextChangeOptions options) {
			if (string.IsNullOrEmpty(this.StartDelimiter))
				return;

			ITextSnapshot snapshot = snapshotRange.Snapshot;
			TextRange textRange = snapshotRange.TextRange.NormalizedTextRange;
			int startLineIndex = snapshot.OffsetToPosition(textRange.StartOffset).Line;
			TextPosition endPosition = snapshot.OffsetToPosition(textRange.EndOffset);
			int endLineIndex = endPosition.Line;
			if ((endLineIndex > startLineIndex) && (endPosition.Character == 0))
				endLineIndex--;

			// Lines are changed from the last one up, so each deletion leaves the offsets of the lines above it valid
			ITextChange change = snapshot.CreateTextChange(TextChangeTypes.Custom, options);
			for (int lineIndex = endLineIndex; lineIndex >= startLineIndex; lineIndex--) {
				ITextSnapshotLine line = snapshot.Lines[lineIndex];
				int delimiterOffset = line.FirstNonWhitespaceCharacterOffset;
				if ((delimiterOffset + this.StartDelimiter.Length <= line.EndOffset) &&
					(snapshot.GetSubstring(delimiterOffset, this.StartDelimiter.Length) == this.StartDelimiter))
					change.DeleteText(delimiterOffset, this.StartDelimiter.Length);
			}

			if (change.Operations.Count > 0)
				change.Apply();
		}

	}

}
