using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Undo;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting;
using Windows.Foundation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {
	/// <summary>
	/// Base view line that maps between offsets, line-relative character indexes, positions,
	/// columns and pixels. Start and end positions and the first non-whitespace index are cached
	/// until Change is set.
	/// </summary>
	internal abstract class TextViewLine : ITextViewLine, ITextRangeProvider {

		private TextViewLineChange change;
		private TextViewLineLayout layout;
		private Double translationY;
		private ITextView view;

		/// <summary>
		/// Gets the visibility state of the line.
		/// </summary>
		/// <value>One of the <see cref="TextViewLineVisibility"/> enumeration values indicating the line's visibility state.</value>
		public abstract TextViewLineVisibility Visibility { get; }

		/// <summary>
		/// TextPosition.Empty and Int32.MaxValue are the "not yet computed" markers for these
		/// caches.
		/// </summary>
		private TextPosition endPosition = TextPosition.Empty;
		private Int32 firstNonWhitespaceCharacterIndex = Int32.MaxValue;
		private TextPosition startPosition = TextPosition.Empty;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextViewLine"/> class.
		/// </summary>
		/// <param name="view">The <see cref="ITextView"/> hosting the line.</param>
		/// <param name="layout">The <see cref="TextViewLineLayout"/> representing physical layout data for the line.</param>
		public TextViewLine(ITextView view, TextViewLineLayout layout) {
			this.view = view;
			this.layout = layout;
		}

		/// <summary>
		/// Ensures that the cached index of the first non-whitespace character is valid.
		/// </summary>
		private void EnsureFirstNonWhitespaceCharacterIndexValid() {
			if (this.firstNonWhitespaceCharacterIndex < Int32.MaxValue)
				return;

			// Scan from the line start until the first character that is not a tab or space. If
			// none is found, offset stays at EndOffset, so a blank or empty line yields
			// CharacterCount.
			var reader = this.view.CurrentSnapshot.GetReader(this.StartOffset);

			var offset = this.EndOffset;
			while (!reader.IsAtSnapshotEnd && (reader.Offset < offset)) {
				var c = reader.ReadCharacter();
				switch (c) {
					case '\t':
					case ' ':
						break;
					default:
						// ReadCharacter has already advanced past c, hence the -1. This also ends
						// the loop because reader.Offset is no longer below offset. For "  \tx", x
						// is at index 3.
						offset = reader.Offset - 1;
						break;
				}
			}

			this.firstNonWhitespaceCharacterIndex = this.OffsetToCharacterIndex(offset);
		}

		/// <summary>
		/// Gets the layout for this line that contains physical layout information.
		/// </summary>
		internal TextViewLineLayout Layout {
			get { return this.layout; }
		}

		/// <summary>
		/// Resets the cached data.
		/// </summary>
		private void ResetCachedData() {
			this.endPosition = TextPosition.Empty;
			this.firstNonWhitespaceCharacterIndex = Int32.MaxValue;
			this.startPosition = TextPosition.Empty;
		}

		/// <summary>
		/// Gets the view backing this line.
		/// </summary>
		internal ITextView ViewCore {
			get { return this.view; }
		}
		
		#region ITextViewLine Members

		/// <summary>
		/// Gets the distance the bottom of the line of text is from the top of the line. This corresponds to the position of the baseline of the text of the line.
		/// </summary>
		public double Baseline {
			get { return this.layout.Baseline; }
		}

		/// <summary>
		/// Gets the bounds of the line in the containing <see cref="ITextView"/>.
		/// </summary>
		public Rect Bounds {
			get { return this.layout.GetBounds(); }
		}

		/// <summary>
		/// Gets a <see cref="TextViewLineChange"/> value indicating the type of change that occurred to the line during the last layout operation.
		/// </summary>
		/// <value>One of the <see cref="TextViewLineChange"/> enumeration values.</value>
		public TextViewLineChange Change {
			get { return this.change; }
			internal set { 
				this.change = value;
				// Any layout change can shift offsets, so every cached value is cleared here.
				this.ResetCachedData();
			}
		}
		
		/// <summary>
		/// Gets the number of character in the line, excluding the line terminator.
		/// </summary>
		public Int32 CharacterCount {
			// The hard break counts as one character in the text source range, so a range length
			// of 6 with a break gives 5.
			get { return (this.Layout.TextSourceCharacterRange.Length - (this.HasHardLineBreak ? 1 : 0)); }
		}

		/// <summary>
		/// Converts the specified character index to an offset in the source.
		/// </summary>
		/// <param name="characterIndex">The character index.</param>
		/// <returns>The offset in the source for the given <paramref name="characterIndex"/> index.</returns>
		public Int32 CharacterIndexToOffset(Int32 characterIndex) {
			// Out-of-range indexes do not throw; they clamp to 0 or CharacterCount, which is the
			// line start or the text end.
			characterIndex = Math.Max(0, Math.Min(this.CharacterCount, characterIndex));
			return this.Layout.TextSourceCharacterIndexToOffset(this.Layout.TextSourceCharacterRange.Min + characterIndex);
		}

		/// <summary>
		/// Converts the specified character index to a <see cref="TextPosition" />.
		/// </summary>
		/// <param name="characterIndex">The character index to convert to a <see cref="TextPosition" />.</param>
		/// <returns>The <see cref="TextPosition" /> at the specified character index.</returns>
		public TextPosition CharacterIndexToPosition(Int32 characterIndex) {
			var endPosition = this.EndPosition;
			// Indexes past the text end are virtual space with no backing offset. They are built
			// from EndPosition instead; for example, CharacterCount 5, index 8 and end character 5
			// give character 8.
			var charactersOutsideLayout = (characterIndex - this.CharacterCount);
			if (charactersOutsideLayout > 0)
				return new TextPosition(endPosition.Line, endPosition.Character + charactersOutsideLayout);
			var offset = this.CharacterIndexToOffset(characterIndex);
			return this.view.OffsetToPosition(offset);
		}

		/// <summary>
		/// Gets the <see cref="TextPosition" /> at the end of text on the line.
		/// </summary>
		public TextPosition EndPosition{
			get {
				if (this.endPosition.IsEmpty)
					this.endPosition = this.view.OffsetToPosition(this.EndOffset);
				return this.endPosition;
			}
		}

		/// <summary>
		/// Gets the offset at the end of text on the line.
		/// </summary>
		public Int32 EndOffset {
			// This excludes the hard break, unlike Layout.EndOffset.
			get { return (this.layout.EndOffset - (this.HasHardLineBreak ? 1 : 0)); }
		}

		/// <summary>
		/// Gets the offset which includes the line break if one exists.
		/// </summary>
		public Int32 EndOffsetIncludingLineTerminator {
			// When the layout ends one past the snapshot length, the extra slot has no real
			// terminator character and is dropped; for example, length 10 and layout end 11 give
			// 10.
			get { return this.layout.EndOffset - ((this.layout.EndOffset - 1) == this.view.CurrentSnapshot.Length ? 1 : 0); }
		}

		/// <summary>
		/// Gets the index of the first character not logically considered whitespace; otherwise, -1.
		/// </summary>
		/// <value>The index of the first character not logically considered whitespace.</value>
		public Int32 FirstNonWhitespaceCharacterIndex {
			get {
				this.EnsureFirstNonWhitespaceCharacterIndexValid();
				return this.firstNonWhitespaceCharacterIndex;
			}
		}

		/// <summary>
		/// Gets the offset of the first character not logically considered whitespace; otherwise, -1.
		/// </summary>
		/// <value>The offset of the first character not logically considered whitespace.</value>
		public Int32 FirstNonWhitespaceOffset {
			get { return this.CharacterIndexToOffset(this.FirstNonWhitespaceCharacterIndex); }
		}

		/// <summary>
		/// Returns the <see cref="TextBounds"/> associated with the specified offset in the line.
		/// </summary>
		/// <param name="offset">The offset whose corresponding horizontal bounds are to be retrieved.</param>
		/// <returns>A <see cref="TextBounds"/> object representing the geometry of the character located at the given offset.</returns>
		/// <remarks>The returned <see cref="TextBounds"/> may include the space after the character in the line at the next space character, if the <paramref name="offset"/> is located on a space, or at the end of the line if the <paramref name="offset"/> is located at the end of the line (index of last character + number of characters that makes up the line break). If only the bounds for the character is needed, consider using <see cref="IEditorViewLine.LocationToOffset(Double, LocationToPositionAlgorithm)"/>.</remarks>
		public TextBounds GetCharacterBounds(Int32 offset) {
			var bounds = this.Layout.GetCharacterBounds(this.view, offset, 0);
			// Hidden lines still report horizontal bounds, but IsYValid is cleared so callers such
			// as the caret do not draw on them.
			if (this.Visibility == TextViewLineVisibility.Hidden)
				bounds.IsYValid = false;
			return bounds;
		}

		/// <summary>
		/// Returns the <see cref="TextBounds"/> associated with the character at the specified position in the line container.
		/// </summary>
		/// <param name="position">The <see cref="TextPosition"/> whose corresponding horizontal bounds are to be retrieved.</param>
		/// <returns>A <see cref="TextBounds"/> object representing the geometry of the character located at the given position.</returns>
		/// <remarks>The returned <see cref="TextBounds"/> may include the space after the character in the line, if the <paramref name="position"/> is located at the end of the line.</remarks>
		public TextBounds GetCharacterBounds(TextPosition position) {
			var endPosition = this.EndPosition;
			// Columns past the text end are passed as a virtual count so the bounds extend into
			// virtual space.
			var virtualOffset = ((position > endPosition) ? (position.Character - endPosition.Character) : 0);

			var offset = this.view.PositionToOffset(position);
			var bounds = this.Layout.GetCharacterBounds(this.view, offset, virtualOffset);
			if (this.Visibility == TextViewLineVisibility.Hidden)
				bounds.IsYValid = false;
			return bounds;
		}

		/// <summary>
		/// Gets the column where the character at the offset starts.
		/// </summary>
		/// <param name="offset">The offset.</param>
		/// <returns>The column number where the character at the offset starts.</returns>
		public Int32 GetCharacterColumn(Int32 offset) {
			var bounds = this.GetCharacterBounds(offset);
			// Column is X divided by the default character width, rounded. For example, X 35 and
			// width 7 give column 5. The width is kept at least 1 to avoid division by zero.
			return (Int32)Math.Round(bounds.X / Math.Max(1, this.view.SyntaxEditor.RenderingCache[this.view].DefaultTextRunProperties.CharacterSize.Width));
		}

		/// <summary>
		/// Gets the column where the character at the position starts.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <returns>The column number where the character at the position starts.</returns>
		public Int32 GetCharacterColumn(TextPosition position) {
			var column = this.GetCharacterColumn(this.view.PositionToOffset(position));

			// Add any virtual offset
			var endPosition = this.EndPosition;
			// PositionToOffset cannot go past the text end, so the virtual columns are added
			// separately.
			if (position > endPosition)
				column += position.Character - endPosition.Character;

			return column;
		}

		/// <summary>
		/// Gets the bounds of the intra-text spacer with the specified key.
		/// </summary>
		/// <param name="tagKey">The tag key associated with the intra-text spacer.</param>
		/// <returns>A <see cref="TextBounds"/> structure representing the bounds of the intra-text spacer associated with the specified tag key.</returns>
		public TextBounds GetIntraTextSpacerBounds(object tagKey) {
			if (tagKey == null)
				throw new ArgumentNullException("tagKey");

			return this.layout.GetIntraTextSpacerBounds(tagKey);
		}

		/// <summary>
		/// Gets the <see cref="TagSnapshotRange{T}"/> object for the <see cref="IIntraTextSpacerTag"/> at the specified logial character index.
		/// </summary>
		/// <param name="characterIndex">The logical character index at which to look for an <see cref="IIntraTextSpacerTag"/>.</param>
		/// <returns>A <see cref="TagSnapshotRange{T}"/> representing the intra-text spacer tag at the character index in the specified snapshot; otherwise, <see cref="TagSnapshotRange{T}.Empty"/>.</returns>
		public TagSnapshotRange<IIntraTextSpacerTag> GetIntraTextSpacerTag(Int32 characterIndex) {
			// characterIndex is relative to the line; adding the range minimum turns it into a
			// text source index.
			return this.layout.GetIntraTextSpacerTag(this.Layout.TextSourceCharacterRange.Min + characterIndex);
		}

		/// <summary>
		/// Gets an enumerable object containing intra-text spacer tags associated with the line, optionally of a specific tag type.  The searched ranges vary from the logical start of the line to the logical end of the line.
		/// </summary>
		/// <typeparam name="TTag">The type of <see cref="IIntraTextSpacerTag"/> to return.  Specify <see cref="IIntraTextSpacerTag"/> to return all tag types.</typeparam>
		public IEnumerable<TagSnapshotRange<TTag>> GetIntraTextSpacerTags<TTag>() where TTag : IIntraTextSpacerTag {
			// Enumeration is deferred, so the layout is queried only when the caller iterates.
			foreach (var tag in this.layout.GetIntraTextSpacerTags<TTag>())
				yield return tag;
		}

		/// <summary>
		/// Returns the collection of <see cref="TextBounds"/> objects for the specified offset range in the line container.
		/// </summary>
		/// <param name="textRange">The offset range whose corresponding horizontal and vertical bounds are to be retrieved.</param>
		/// <returns>A collection of text bounds.</returns>
		public IList<TextBounds> GetTextBounds(TextRange textRange) {
			// A zero-length range at the very end of the snapshot asks for one virtual character
			// past the end, so the layout has a width to report.
			var virtualMaxOffset = (textRange.IsZeroLength && (textRange.StartOffset == this.view.CurrentSnapshot.Length) ? 1 : 0);
			var bounds = this.Layout.GetTextBounds(this.view, textRange, 0, virtualMaxOffset);
			if (this.Visibility == TextViewLineVisibility.Hidden) {
				for (Int32 index = 0; index < bounds.Count; index++) {
					// Each element is copied out, changed and written back; a value-type element
					// read from the indexer would not change in place.
					TextBounds textBounds = bounds[index];
					textBounds.IsYValid = false;
					bounds[index] = textBounds;
				}
			}
			return bounds;
		}

		/// <summary>
		/// Returns the collection of <see cref="TextBounds"/> objects for the specified position range in the line container.
		/// </summary>
		/// <param name="positionRange">The position range whose corresponding horizontal bounds are to be retrieved.</param>
		/// <returns>A collection of text bounds.</returns>
		public IList<TextBounds> GetTextBounds(TextPositionRange positionRange) {
			// The indexes may lie in virtual space past CharacterCount, where the offsets clamp to
			// the line end. The excess goes to the layout as separate virtual counts; for example,
			// CharacterCount 5 and indexes 3..8 give offsets for 3 and 5 with virtual counts 0 and
			// 3.
			var startCharacterIndex = this.PositionToCharacterIndex(positionRange.StartPosition);
			var endCharacterIndex = this.PositionToCharacterIndex(positionRange.EndPosition);
			var characterCount = this.CharacterCount;

			var startOffset = this.CharacterIndexToOffset(startCharacterIndex);
			var endOffset = this.CharacterIndexToOffset(endCharacterIndex);

			var bounds = this.Layout.GetTextBounds(
				this.view,
				new TextRange(startOffset, endOffset),
				Math.Max(0, startCharacterIndex - characterCount),
				Math.Max(0, endCharacterIndex - characterCount)
			);

			if (this.Visibility == TextViewLineVisibility.Hidden) {
				for (Int32 index = 0; index < bounds.Count; index++) {
					TextBounds textBounds = bounds[index];
					textBounds.IsYValid = false;
					bounds[index] = textBounds;
				}
			}

			return bounds;
		}

		/// <summary>
		/// Gets a value indicating whether the line has a hard break at the end of text.
		/// </summary>
		/// <value><c>true</c> if the line has a hard break at the end of text; otherwise, <c>false</c>.</value>
		/// <remarks>If this property returns true, the value of the <see cref="IEditorViewLine.EndOffset"/> property will include the hard break length.</remarks>
		public Boolean HasHardLineBreak {
			get { return this.layout.HasHardLineBreak; }
		}

		/// <summary>
		/// Gets the column number where the first non-whitespace character begins.
		/// </summary>
		/// <value>The column number (index) where the first non-whitespace character begins.</value>
		public Int32 IndentAmount {
			get {
				// This is a visual column, so a tab counts by its rendered width rather than as
				// one character.
				var offset = this.CharacterIndexToOffset(this.FirstNonWhitespaceCharacterIndex);
				return this.GetCharacterColumn(offset);
			}
		}

		/// <summary>
		/// Gets a value indicating whether the line is the first line.
		/// </summary>
		/// <value><c>true</c> if the line is the first line; otherwise, <c>false</c>.</value>
		public Boolean IsFirstLine {
			get { return (this.StartOffset == 0); }
		}

		/// <summary>
		/// Gets a value indicating whether the line is the last line.
		/// </summary>
		/// <value><c>true</c> if the line is the last line; otherwise, <c>false</c>.</value>
		public Boolean IsLastLine {
			get { return (this.EndOffset == this.view.CurrentSnapshot.Length); }
		}

		/// <summary>
		/// Converts the specified offset to the index of the character that starts at or spans the offset.
		/// </summary>
		/// <param name="offset">The offset.</param>
		/// <returns>The index of the character that starts at or spans the offset.</returns>
		/// <remarks>Use the <see cref="GetCharacterBounds(Int32)"/> method to find the pixel bounding rectangle for the character.</remarks>
		public Int32 OffsetToCharacterIndex(Int32 offset) {
			// The offset is clamped to the layout range, which includes any hard break, so any
			// offset maps to an index on this line.
			offset = Math.Max(this.Layout.StartOffset, Math.Min(this.Layout.EndOffset, offset));
			return (this.Layout.OffsetToTextSourceCharacterIndex(offset) - this.Layout.TextSourceCharacterRange.Min);
		}

		/// <summary>
		/// Gets the <see cref="TextPositionRange" /> at the start and end of text on the line.
		/// </summary>
		/// <value>The <see cref="TextPositionRange" /> at the start and end of text on the line.</value>
		public TextPositionRange PositionRange{
			get { return new TextPositionRange(this.StartPosition, this.EndPosition); }
		}

		/// <summary>
		/// Converts the specified position to the index of the character that starts at or spans it.
		/// </summary>
		/// <param name="position">The <see cref="TextPosition" /> to convert.</param>
		/// <returns>The index of the character that starts at or spans the position.</returns>
		/// <remarks>Use the <see cref="GetCharacterBounds(TextPosition)"/> method to find the pixel bounding rectangle for the character.</remarks>
		public Int32 PositionToCharacterIndex(TextPosition position) {
			var endPosition = this.EndPosition;
			// Virtual columns are added after the offset is clamped, so positions past the text
			// end give indexes above CharacterCount.
			var virtualOffset = ((position > endPosition) ? (position.Character - endPosition.Character) : 0);

			var offset = this.view.PositionToOffset(position);
			return this.OffsetToCharacterIndex(offset) + virtualOffset;
		}

		/// <summary>
		/// Gets the save point change type for the line.
		/// </summary>
		/// <value>One of the <see cref="SavePointChangeType"/> enumeration values indicating the save point change type for the line.</value>
		public SavePointChangeType SavePointChangeType {
			get {
				// The undo history is consulted only while modification marks are shown; otherwise
				// the result is None.
				if (this.view.SyntaxEditor.AreLineModificationMarksVisible)
					return this.view.SyntaxEditor.Document.UndoHistory.GetChangeTypeForLineRange(this.StartPosition.Line, this.EndPosition.Line);
				return SavePointChangeType.None;
			}
		}

		/// <summary>
		/// Gets the size of the layout.
		/// </summary>
		/// <value>The size of the layout.</value>
		public Size Size {
			get { return this.layout.Size; }
		}

		/// <summary>
		/// Gets the <see cref="TextSnapshotRange" /> at the start and end of text on the line.
		/// </summary>
		/// <remarks>This does not include the line terminator if one exists.</remarks>
		public TextSnapshotRange SnapshotRange {
			get { return new TextSnapshotRange(this.view.CurrentSnapshot, this.TextRange); }
		}

		/// <summary>
		/// Gets the <see cref="TextSnapshotRange" /> at the start and end of text on the line, which includes a line terminator if one exists.
		/// </summary>
		public TextSnapshotRange SnapshotRangeIncludingLineTerminator {
			get { return new TextSnapshotRange(this.view.CurrentSnapshot, this.TextRangeIncludingLineTerminator); }
		}

		/// <summary>
		/// Gets the <see cref="TextPosition" /> at the beginning of text on the line.
		/// </summary>
		public TextPosition StartPosition {
			get {
				if (this.startPosition.IsEmpty)
					this.startPosition = this.view.OffsetToPosition(this.StartOffset);
				return this.startPosition;
			}
		}

		/// <summary>
		/// Gets the offset at the beginning of text on the line.
		/// </summary>
		public Int32 StartOffset {
			get { return this.layout.StartOffset; }
		}

		/// <summary>
		/// Gets or sets the text on the line without any line terminator.
		/// </summary>
		public String Text {
			get { return this.view.CurrentSnapshot.GetSubstring(this.TextRange, LineTerminator.None); }
			// Only TextRange is replaced, so the line terminator is left in place.
			set {
				this.view.SyntaxEditor.Document.ReplaceText(TextChangeTypes.TextReplacement, this.TextRange, value);
			}
		}

		/// <summary>
		/// Gets the <see cref="TextRange" /> at the start and end of text on the line.
		/// </summary>
		/// <remarks>This does not include the line terminator if one exists.</remarks>
		public TextRange TextRange {
			get { return new TextRange(this.StartOffset, this.EndOffset); }
		}

		/// <summary>
		/// Gets the <see cref="TextRange" /> at the start and end of text on the line, which includes a line terminator if one exists.
		/// </summary>
		public TextRange TextRangeIncludingLineTerminator {
			get { return new TextRange(this.StartOffset, this.EndOffsetIncludingLineTerminator); }
		}

		/// <summary>
		/// Returns a <see cref="String"/> that represents the current <see cref="Object"/>.
		/// </summary>
		public override string ToString() {
			return String.Format(CultureInfo.CurrentCulture, "PrinterViewLine[{0}]", this.TextRange);
		}

		/// <summary>
		/// Gets or sets a top translation that has been applied to the line via <see cref="SyntaxEditor"/> scrolling.
		/// </summary>
		/// <value>The amount the line has been translated.</value>
		public double TranslationY {
			get { return this.translationY; }
			internal set { this.translationY = value; }
		}

		/// <summary>
		/// Gets the index of the line for the associated offset mappings in the document source.
		/// </summary>
		/// <value>The line index number.</value>
		public Int32 WordWrapIndex {
			get { return this.layout.WordWrapIndex; }
		}

		#endregion

	}

}
