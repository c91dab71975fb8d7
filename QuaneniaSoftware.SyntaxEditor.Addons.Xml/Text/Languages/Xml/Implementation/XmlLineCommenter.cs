using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.Text.Languages.Xml.Implementation {

	/// <summary>
	/// Represents the line commenter of XML, whose comments are delimited by <c>&lt;!--</c> and <c>--&gt;</c>.
	/// </summary>
	public class XmlLineCommenter : ILineCommenter {

		private const string StartDelimiter = "<!--";
		private const string EndDelimiter = "-->";

		/// <summary>
		/// Removes the comment delimiters around the lines of the range: the <c>&lt;!--</c> that starts the text of its first
		/// line and the <c>--&gt;</c> that ends the text of its last line, each where present.
		/// </summary>
		/// <param name="snapshotRange">The <see cref="TextSnapshotRange"/> whose lines are uncommented; a range that ends
		/// at the start of a line does not include that line.</param>
		/// <param name="options">The <see cref="ITextChangeOptions"/> of the text change.</param>
		public void Uncomment(TextSnapshotRange snapshotRange, ITextChangeOptions options) {
			ITextSnapshot snapshot = snapshotRange.Snapshot;
			TextRange textRange = snapshotRange.TextRange.NormalizedTextRange;
			int startLineIndex = snapshot.OffsetToPosition(textRange.StartOffset).Line;
			TextPosition endPosition = snapshot.OffsetToPosition(textRange.EndOffset);
			int endLineIndex = endPosition.Line;
			if ((endLineIndex > startLineIndex) && (endPosition.Character == 0))
				endLineIndex--;

			ITextChange change = snapshot.CreateTextChange(TextChangeTypes.Custom, options);

			// The end delimiter is removed first, so the start delimiter's offset stays valid
			ITextSnapshotLine endLine = snapshot.Lines[endLineIndex];
			int textEndOffset = endLine.EndOffset;
			while ((textEndOffset > endLine.StartOffset) && (char.IsWhiteSpace(snapshot[textEndOffset - 1])))
				textEndOffset--;
			int endDelimiterOffset = textEndOffset - EndDelimiter.Length;

			ITextSnapshotLine startLine = snapshot.Lines[startLineIndex];
			int startDelimiterOffset = startLine.FirstNonWhitespaceCharacterOffset;
			bool hasStartDelimiter = (startDelimiterOffset + StartDelimiter.Length <= startLine.EndOffset) &&
				(snapshot.GetSubstring(startDelimiterOffset, StartDelimiter.Length) == StartDelimiter);

			if ((endDelimiterOffset >= endLine.StartOffset) && (endDelimiterOffset >= (hasStartDelimiter ? startDelimiterOffset + StartDelimiter.Length : startLine.StartOffset)) &&
				(snapshot.GetSubstring(endDelimiterOffset, EndDelimiter.Length) == EndDelimiter))
				change.DeleteText(endDelimiterOffset, EndDelimiter.Length);
			if (hasStartDelimiter)
				change.DeleteText(startDelimiterOffset, StartDelimiter.Length);

			if (change.Operations.Count > 0)
				change.Apply();
		}

	}

}
