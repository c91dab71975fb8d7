using System;
using System.Globalization;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {

	internal class EditorViewLine : TextViewLine, IEditorViewLine {

		private TextViewLineVisibility visibility;

		/// <summary>
		/// Initializes a new instance of the <see cref="EditorViewLine"/> class.
		/// </summary>
		/// <param name="view">The <see cref="ITextView"/> hosting the line.</param>
		/// <param name="layout">The <see cref="TextViewLineLayout"/> representing physical layout data for the line.</param>
		public EditorViewLine(IEditorView view, TextViewLineLayout layout)
			: base(view, layout) {
		}

		/// <summary>
		/// Sets the visibility state of the line.
		/// </summary>
		/// <param name="value">One of the <see cref="TextViewLineVisibility"/> enumeration values indicating the line's visibility state.</param>
		internal void SetVisibility(TextViewLineVisibility value) {
			this.visibility = value;
		}

		#region IEditorViewLine Members

		/// <summary>
		/// Returns a value indicating whether the specified character index is virtual.
		/// </summary>
		/// <param name="characterIndex">The character index to query.</param>
		/// <param name="lineTerminatorsAreVirtual"><c>true</c> to consider a line terminator at the end of the line as virtual; otherwise, <c>false</c>.</param>
		/// <returns><c>true</c> if the specified character index is virtual; otherwise, <c>false</c>.</returns>
		public bool IsVirtualCharacter(int characterIndex, bool lineTerminatorsAreVirtual) {
			// With lineTerminatorsAreVirtual true, the index at CharacterCount also counts as
			// virtual. For CharacterCount 5, virtual starts at 6 when it is false and at 5 when it
			// is true.
			return (characterIndex > this.CharacterCount - (lineTerminatorsAreVirtual ? 1 : 0));
		}

		/// <summary>
		/// Gets a value indicating whether the line is a virtual line and does not represent real text.
		/// </summary>
		/// <value><c>true</c> if the line is virtual; otherwise, <c>false</c>.</value>
		public bool IsVirtualLine {
			// Lines of this type always represent document text.
			get{ return false; }
		}

		/// <summary>
		/// Converts the specified location on the line to the index of the character that is closest at the given location using the given <see cref="LocationToPositionAlgorithm" />.
		/// </summary>
		/// <param name="x">The x-coordinate location on the line to convert.</param>
		/// <param name="algorithm">The algorithm that defines how to select the character, if the x-coordinate is at or within a character.</param>
		/// <returns>The index of the character closest to the given location using the given <see cref="LocationToPositionAlgorithm" />.</returns>
		/// <remarks>Use the <see cref="ITextViewLine.GetCharacterBounds(Int32)"/> method to find the pixel bounding rectangle for the character.</remarks>
		public int LocationToCharacterIndex(double x, LocationToPositionAlgorithm algorithm) {
			return this.Layout.LocationToCharacterIndex(this.View, x, algorithm);
		}

		/// <summary>
		/// Converts the specified location on the line to the offset of the character that is closest at the given location using the given <see cref="LocationToPositionAlgorithm" />.
		/// </summary>
		/// <param name="x">The x-coordinate location on the line to convert.</param>
		/// <param name="algorithm">The algorithm that defines how to select the offset, if the x-coordinate is at or within a character.</param>
		/// <returns>The offset of the character closest to the given location using the given <see cref="LocationToPositionAlgorithm" />.</returns>
		/// <remarks>Use the <see cref="ITextViewLine.GetCharacterBounds(Int32)"/> method to find the pixel bounding rectangle for the character.</remarks>
		public int LocationToOffset(double x, LocationToPositionAlgorithm algorithm) {
			return this.Layout.LocationToOffset(this.View, x, algorithm);
		}

		/// <summary>
		/// Converts the specified location on the line to the position of the character that is closest at the given location using the given <see cref="LocationToPositionAlgorithm" />.
		/// </summary>
		/// <param name="x">The x-coordinate location on the line to convert.</param>
		/// <param name="algorithm">The algorithm that defines how to select the position, if the x-coordinate is at or within a character.</param>
		/// <returns>The position of the character closest to the given location using the given <see cref="LocationToPositionAlgorithm" />.</returns>
		/// <remarks>Use the <see cref="ITextViewLine.GetCharacterBounds(Int32)"/> method to find the pixel bounding rectangle for the character.</remarks>
		public TextPosition LocationToPosition(double x, LocationToPositionAlgorithm algorithm) {
			return this.LocationToPosition(x, algorithm, false);
		}

		/// <summary>
		/// Converts the specified location on the line to the position of the character that is closest at the given location using the given <see cref="LocationToPositionAlgorithm" />.
		/// </summary>
		/// <param name="x">The x-coordinate location on the line to convert.</param>
		/// <param name="algorithm">The algorithm that defines how to select the position, if the x-coordinate is at or within a character.</param>
		/// <param name="forceVirtualSpace">True to force virtual space to be used.</param>
		/// <returns>The position of the character closest to the given location using the given <see cref="LocationToPositionAlgorithm" />.</returns>
		/// <remarks>Use the <see cref="ITextViewLine.GetCharacterBounds(Int32)"/> method to find the pixel bounding rectangle for the character.</remarks>
		public TextPosition LocationToPosition(double x, LocationToPositionAlgorithm algorithm, bool forceVirtualSpace) {
			return this.Layout.LocationToPosition(this.View, x, algorithm, forceVirtualSpace);
		}

		/// <summary>
		/// Gets the next <see cref="IEditorViewLine"/> that is visible in the owning <see cref="SyntaxEditor"/>.
		/// </summary>
		/// <value>The next view line.</value>
		public IEditorViewLine NextLine {
			// Steps one visible line forward through the view; the view decides what happens past
			// the last line.
			get { return this.View.GetViewLine(this, 1); }
		}

		/// <summary>
		/// Gets the previous <see cref="IEditorViewLine"/> that is visible in the owning <see cref="SyntaxEditor"/>.
		/// </summary>
		/// <value>The previous view line.</value>
		public IEditorViewLine PreviousLine {
			// Steps one visible line back through the view; the view decides what happens before
			// the first line.
			get { return this.View.GetViewLine(this, -1); }
		}

		/// <summary>
		/// Gets or sets the indent level of the line based on the tab size of the document.
		/// </summary>
		/// <value>The indent level of the line.</value>
		/// <remarks>When using this setter, consider beginning an undo group since the operation will actually modify document.</remarks>
		public Int32 TabStopLevel {
			get {
				// The tab size is kept at least 1 to avoid division by zero. Integer division
				// rounds partial indents down; for example, indent column 6 with tab size 4 gives
				// level 1.
				var tabSize = Math.Max(1, this.View.SyntaxEditor.Document.TabSize);
				return (this.IndentAmount / tabSize);
			}
			set {
				// Negative levels clamp to 0, which removes all leading whitespace.
				var newLevel = Math.Max(0, value);
				var document = (ITextDocument)this.View.SyntaxEditor.Document;
				// With tabs converted to spaces, tab size 4 and level 2 give 8 spaces; otherwise
				// the indent is one tab per level.
				var indent = (document.AutoConvertTabsToSpaces ? new String(' ', document.TabSize * newLevel) : new String('\t', newLevel));
				// The change is tagged AutoIndent and keeps the current selection rather than
				// moving it to the edit.
				var editChange = this.View.CurrentSnapshot.CreateTextChange(TextChangeTypes.AutoIndent, new EditorViewTextChangeOptions(this.View) { RetainSelection = true });
				// Everything from the line start to the first non-whitespace character is
				// replaced, so any mix of tabs and spaces there is rewritten and the rest of the
				// line is untouched. On a blank line this spans all of its whitespace.
				editChange.ReplaceText(new TextRange(this.StartOffset, this.FirstNonWhitespaceOffset), indent);	// Replace indent level
				editChange.Apply();
			}
		}

		/// <summary>
		/// Returns a <see cref="String"/> that represents the current <see cref="Object"/>.
		/// </summary>
		public override string ToString() {
			return String.Format(CultureInfo.CurrentCulture, "EditorViewLine[{0}]", this.TextRange);
		}

		/// <summary>
		/// Gets the <see cref="IEditorView"/> that contains this line.
		/// </summary>
		/// <value>The <see cref="IEditorView"/> that contains this line.</value>
		public IEditorView View {
			// The constructor only accepts an IEditorView, so this cast succeeds for every line
			// built through it.
			get { return this.ViewCore as IEditorView; }
		}

		/// <summary>
		/// Gets the visibility state of the line.
		/// </summary>
		/// <value>One of the <see cref="TextViewLineVisibility"/> enumeration values indicating the line's visibility state.</value>
		public override TextViewLineVisibility Visibility {
			get { return this.visibility; }
		}

		#endregion

	}

}
