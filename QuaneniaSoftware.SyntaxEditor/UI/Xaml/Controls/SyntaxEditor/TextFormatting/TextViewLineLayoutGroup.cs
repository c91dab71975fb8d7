using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using Windows.UI.Xaml.Media.TextFormatting;
using TextRange = QuaneniaSoftware.Text.TextRange;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting {

	/// <summary>
	/// Represents the layouts of one paragraph of text (a document line, or several joined by collapsed regions), one
	/// layout per wrapped line.
	/// </summary>
	internal class TextViewLineLayoutGroup {

		private List<TextViewLineLayout> items = new List<TextViewLineLayout>();
		private TextRange textRange;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextViewLineLayoutGroup"/> class.
		/// </summary>
		/// <param name="fontSize">The font size the paragraph was formatted with.</param>
		/// <param name="minLineHeight">The least height of a line, which also makes room for runs drawn above their line.</param>
		/// <param name="textRange">The range of the paragraph, without its line terminator.</param>
		/// <param name="wrappedLines">The formatted lines of the paragraph, in order.</param>
		/// <param name="backgroundSequencedStyleRuns">The style runs that draw backgrounds.</param>
		/// <param name="controlChars">The control characters and spacers of the paragraph.</param>
		public TextViewLineLayoutGroup(double fontSize, double minLineHeight, TextRange textRange, IList<TextLine> wrappedLines, SequencedRunCollection backgroundSequencedStyleRuns, IList<TextControlChar> controlChars) {
			this.FontSize = fontSize;
			this.textRange = textRange;

			// Each wrapped line starts where the previous one ended, in document offsets and in text source indexes
			int offset = textRange.StartOffset;
			int textSourceCharacterIndex = 0;
			for (int index = 0; index < wrappedLines.Count; index++) {
				TextLine textLine = wrappedLines[index];
				// The last line of the paragraph ends with the line break
				bool hasHardLineBreak = (index == wrappedLines.Count - 1);
				TextViewLineLayout layout = new TextViewLineLayout(index, offset, textSourceCharacterIndex, hasHardLineBreak, minLineHeight, textLine, backgroundSequencedStyleRuns, controlChars);
				this.items.Add(layout);
				offset = layout.EndOffset;
				textSourceCharacterIndex += (textLine != null ? textLine.Length : 0);
			}
		}

		/// <summary>
		/// Moves the group and its layouts after text was inserted or deleted before it.
		/// </summary>
		/// <param name="delta">The change in length.</param>
		public void ApplyTextRangeDelta(int delta) {
			this.textRange = new TextRange(this.textRange.StartOffset + delta, this.textRange.EndOffset + delta);
			foreach (TextViewLineLayout layout in this.items)
				layout.ApplyTextRangeDelta(delta);
		}

		/// <summary>
		/// Gets the font size the paragraph was formatted with.
		/// </summary>
		/// <value>The font size.</value>
		public double FontSize { get; private set; }

		/// <summary>
		/// Returns the layout of the wrapped line that contains an offset.
		/// </summary>
		/// <param name="offset">The offset.</param>
		/// <returns>The <see cref="TextViewLineLayout"/>, or <c>null</c> when the offset is outside the group.</returns>
		public TextViewLineLayout GetLayout(int offset) {
			if ((offset < this.textRange.StartOffset) || (offset > this.textRange.EndOffset))
				return null;
			// An offset at the end of a wrapped line belongs to the next one, except at the end of the paragraph
			foreach (TextViewLineLayout layout in this.items) {
				if (offset < layout.EndOffset)
					return layout;
			}
			return (this.items.Count > 0 ? this.items[this.items.Count - 1] : null);
		}

		/// <summary>
		/// Gets the layouts of the wrapped lines, in order.
		/// </summary>
		/// <value>The layouts.</value>
		public IList<TextViewLineLayout> Items {
			get { return this.items; }
		}

		/// <summary>
		/// Gets the range of the paragraph, without its line terminator.
		/// </summary>
		/// <value>The text range.</value>
		public TextRange TextRange {
			get { return this.textRange; }
		}

		/// <summary>
		/// Gets or sets the viewport width the paragraph was wrapped for.
		/// </summary>
		/// <value>The viewport width.</value>
		public double ViewportWidth { get; set; }

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString() {
			return "TextViewLineLayoutGroup[" + this.textRange + ", " + this.items.Count + " lines]";
		}

	}

}
