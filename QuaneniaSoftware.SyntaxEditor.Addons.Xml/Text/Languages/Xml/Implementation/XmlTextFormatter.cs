using System;
using System.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.Text.Languages.Xml.Implementation {

	/// <summary>
	/// Represents the text formatter of XML: it indents each line by the depth of the element it lies in, and handles the
	/// spacing of attributes and the empty lines between elements as its spacing modes say.
	/// </summary>
	/// <remarks>
	/// Only whitespace between tokens is changed: the text of comments, CDATA sections, processing instructions and
	/// attribute values stays as it is. A line in an element's content is indented one level deeper than the element; a
	/// line that starts with an end tag at the element's level; a line that continues a start tag one level deeper than
	/// its element.
	/// </remarks>
	public class XmlTextFormatter : ITextFormatter {

		/// <summary>
		/// Gets or sets how the spacing between the attributes of a start tag is handled.
		/// </summary>
		/// <value>The <see cref="XmlAttributeSpacingMode"/>; the default is <see cref="XmlAttributeSpacingMode.Preserve"/>.</value>
		public XmlAttributeSpacingMode AttributeSpacingMode { get; set; }

		/// <summary>
		/// Gets or sets how the empty lines between elements are handled.
		/// </summary>
		/// <value>The <see cref="XmlElementSpacingMode"/>; the default is <see cref="XmlElementSpacingMode.Preserve"/>.</value>
		public XmlElementSpacingMode ElementSpacingMode { get; set; }

		/// <summary>
		/// Returns the first line terminator in the specified text, or <see langword="null"/> if it has none.
		/// </summary>
		private static string GetLineTerminator(string text) {
			int index = text.IndexOf('\n');
			if (index == -1)
				return null;
			return ((index > 0) && (text[index - 1] == '\r') ? "\r\n" : "\n");
		}

		/// <summary>
		/// Returns whether the specified text is only whitespace.
		/// </summary>
		private static bool IsWhitespace(string text) {
			foreach (char ch in text) {
				if (!Char.IsWhiteSpace(ch))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Formats the lines of the specified range.
		/// </summary>
		/// <param name="snapshotRange">The <see cref="TextSnapshotRange"/> whose lines are formatted.</param>
		public void Format(TextSnapshotRange snapshotRange) {
			ITextSnapshot snapshot = snapshotRange.Snapshot;
			if ((snapshot == null) || (snapshot.Length == 0))
				return;

			// Whole lines are formatted
			TextRange textRange = snapshotRange.TextRange.NormalizedTextRange;
			int startLineIndex = snapshot.OffsetToPosition(textRange.StartOffset).Line;
			TextPosition endPosition = snapshot.OffsetToPosition(textRange.EndOffset);
			int endLineIndex = endPosition.Line;
			if ((endLineIndex > startLineIndex) && (endPosition.Character == 0))
				endLineIndex--;
			int formatStartOffset = snapshot.Lines[startLineIndex].StartOffset;
			int formatEndOffset = snapshot.Lines[endLineIndex].EndOffset;

			ITextDocument document = snapshot.Document;
			int tabSize = (document != null ? document.TabSize : 4);
			bool convertTabsToSpaces = (document != null) && (document.AutoConvertTabsToSpaces);

			// Read all tokens up to the end of the range; the depth is counted from the snapshot start
			ITextSnapshotReader reader = snapshot.GetReader(0);
			System.Collections.Generic.List<IToken> tokens = new System.Collections.Generic.List<IToken>();
			while (!reader.IsAtSnapshotEnd) {
				IToken token = reader.ReadToken();
				if ((token == null) || (token.Length == 0))
					break;
				tokens.Add(token);
				if (token.StartOffset >= formatEndOffset)
					break;
			}

			// The line break before the first line belongs to the whitespace that indents it, which is formatted as a whole
			if (formatStartOffset > 0) {
				foreach (IToken token in tokens) {
					if ((token.StartOffset < formatStartOffset) && (token.EndOffset >= formatStartOffset)) {
						if ((token.Id == XmlTokenId.Whitespace) || ((token.Id == XmlTokenId.StartTagText) && (IsWhitespace(snapshot.GetSubstring(token.TextRange)))))
							formatStartOffset = token.StartOffset;
						break;
					}
				}
			}

			string documentLineTerminator = (GetLineTerminator(snapshot.Text) ?? "\n");
			StringBuilder result = new StringBuilder();
			int depth = 0;
			int previousTokenId = -1;
			for (int index = 0; index < tokens.Count; index++) {
				IToken token = tokens[index];
				IToken nextToken = (index + 1 < tokens.Count ? tokens[index + 1] : null);
				int nextTokenId = (nextToken != null ? nextToken.Id : -1);

				// End tags close an element before their line is indented
				if (token.Id == XmlTokenId.EndTagStart)
					depth = Math.Max(0, depth - 1);

				int clippedStartOffset = Math.Max(token.StartOffset, formatStartOffset);
				int clippedEndOffset = Math.Min(token.EndOffset, formatEndOffset);
				if (clippedStartOffset < clippedEndOffset) {
					string text = snapshot.GetSubstring(new TextRange(clippedStartOffset, clippedEndOffset));
					string replacement = text;
					bool atFormatEnd = (token.EndOffset >= formatEndOffset);

					if ((token.Id == XmlTokenId.Whitespace) && (token.StartOffset > 0)) {
						// Whitespace between elements and text
						int nextDepth = (nextTokenId == XmlTokenId.EndTagStart ? Math.Max(0, depth - 1) : depth);
						replacement = this.FormatLineBreaks(text, atFormatEnd, true, StringHelper.GetIndentText(convertTabsToSpaces, tabSize, nextDepth * tabSize));
					}
					else if ((token.Id == XmlTokenId.StartTagText) && (IsWhitespace(text))) {
						// Whitespace within a start tag
						string continuationIndent = StringHelper.GetIndentText(convertTabsToSpaces, tabSize, (depth + 1) * tabSize);
						switch (nextTokenId) {
							case XmlTokenId.StartTagAttributeName:
								switch (this.AttributeSpacingMode) {
									case XmlAttributeSpacingMode.NormalizeWhitespace:
										replacement = " ";
										break;
									case XmlAttributeSpacingMode.SeparateLines:
										if (previousTokenId == XmlTokenId.StartTagName)
											replacement = " ";
										else
											replacement = documentLineTerminator + continuationIndent;
										break;
									default:
										replacement = this.FormatLineBreaks(text, atFormatEnd, false, continuationIndent);
										break;
								}
								break;
							case XmlTokenId.StartTagEnd:
								if (this.AttributeSpacingMode != XmlAttributeSpacingMode.Preserve)
									replacement = (nextToken.Length > 1 ? " " : String.Empty);
								else
									replacement = this.FormatLineBreaks(text, atFormatEnd, false, StringHelper.GetIndentText(convertTabsToSpaces, tabSize, depth * tabSize));
								break;
							default:
								replacement = this.FormatLineBreaks(text, atFormatEnd, false, continuationIndent);
								break;
						}
					}
					result.Append(replacement);
				}

				// A start tag that is not self-closed opens an element
				if ((token.Id == XmlTokenId.StartTagEnd) && (token.Length == 1))
					depth++;
				previousTokenId = token.Id;
			}

			string formattedText = result.ToString();
			if (formattedText == snapshot.GetSubstring(new TextRange(formatStartOffset, formatEndOffset)))
				return;

			ITextChange change = snapshot.CreateTextChange(TextChangeTypes.AutoFormat, new TextChangeOptions() { CheckReadOnly = true, RetainSelection = true });
			change.ReplaceText(new TextRange(formatStartOffset, formatEndOffset), formattedText);
			change.Apply();
		}

		/// <summary>
		/// Returns the specified whitespace with its line breaks kept (or, between elements, reduced as the element spacing
		/// mode says) and the text after the last line break replaced by the indent; whitespace without a line break is
		/// returned as it is.
		/// </summary>
		/// <param name="text">The whitespace.</param>
		/// <param name="atFormatEnd">Whether the whitespace runs to the end of the formatted lines, where no indent follows.</param>
		/// <param name="isBetweenElements">Whether the element spacing mode applies.</param>
		/// <param name="indent">The indent of the line that follows.</param>
		/// <returns>The formatted whitespace.</returns>
		private string FormatLineBreaks(string text, bool atFormatEnd, bool isBetweenElements, string indent) {
			string lineTerminator = GetLineTerminator(text);
			if (lineTerminator == null)
				return text;

			int lineBreakCount = 0;
			foreach (char ch in text) {
				if (ch == '\n')
					lineBreakCount++;
			}

			if (isBetweenElements) {
				switch (this.ElementSpacingMode) {
					case XmlElementSpacingMode.NormalizeEmptyLines:
						lineBreakCount = Math.Min(lineBreakCount, 2);
						break;
					case XmlElementSpacingMode.RemoveEmptyLines:
						lineBreakCount = 1;
						break;
				}
			}

			StringBuilder builder = new StringBuilder();
			for (int index = 0; index < lineBreakCount; index++)
				builder.Append(lineTerminator);
			if (!atFormatEnd)
				builder.Append(indent);
			return builder.ToString();
		}

	}

}
