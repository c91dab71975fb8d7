// Stand-in for the maker's WPF syntax-editor view, selection, caret and selection event data
// (QuaneniaSoftware.Windows.Controls.SyntaxEditor.IEditorView, IEditorViewSelection, ICaret, EditorViewSelectionEventArgs),
// which no registry serves.
using System;
using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.Windows.Controls.SyntaxEditor {
	/// <summary>
	/// The view of a <see cref="SyntaxEditor"/>.
	/// </summary>
	public class EditorView {

		private readonly SyntaxEditor editor;

		internal EditorView(SyntaxEditor editor) {
			this.editor = editor;
			this.Selection = new EditorViewSelection(editor);
		}

		/// <summary>Gets the snapshot shown.</summary>
		public ITextSnapshot CurrentSnapshot {
			get { return this.editor.Document.CurrentSnapshot; }
		}

		/// <summary>Gets whether the view has the keyboard focus.</summary>
		public bool IsActive {
			get { return this.editor.TextBox.IsKeyboardFocusWithin; }
		}

		/// <summary>Gets the selection.</summary>
		public EditorViewSelection Selection { get; private set; }

		/// <summary>Gets or sets the position at the top left of the view (line only; scrolls to it).</summary>
		public TextPosition FirstVisiblePosition {
			get {
				int line = this.editor.TextBox.GetFirstVisibleLineIndex();
				return new TextPosition(Math.Max(0, line), 0);
			}
			set {
				this.editor.TextBox.ScrollToLine(Math.Max(0, Math.Min(value.Line, Math.Max(0, this.editor.TextBox.LineCount - 1))));
			}
		}

		/// <summary>Gets or sets the horizontal scroll offset.</summary>
		public double FirstVisibleX {
			get { return this.editor.TextBox.HorizontalOffset; }
			set { this.editor.TextBox.ScrollToHorizontalOffset(value); }
		}

		/// <summary>Gets the lines shown.</summary>
		public IList<ITextSnapshotLine> VisibleViewLines {
			get {
				int first = this.editor.TextBox.GetFirstVisibleLineIndex();
				int last = this.editor.TextBox.GetLastVisibleLineIndex();
				var lines = this.CurrentSnapshot.Lines;
				if ((first < 0) || (last < first)) return new ITextSnapshotLine[0];
				return Enumerable.Range(first, Math.Min(last, lines.Count - 1) - first + 1).Select(index => lines[index]).ToList();
			}
		}

	}

	/// <summary>
	/// The selection of an <see cref="EditorView"/>.
	/// </summary>
	public class EditorViewSelection {

		private readonly SyntaxEditor editor;

		internal EditorViewSelection(SyntaxEditor editor) {
			this.editor = editor;
		}

		/// <summary>Gets the document offset where the selection starts.</summary>
		public int StartOffset {
			get { return this.editor.ToDocumentOffset(this.editor.TextBox.SelectionStart); }
		}

		/// <summary>Gets the document offset where the selection ends (the caret).</summary>
		public int EndOffset {
			get { return this.editor.ToDocumentOffset(this.editor.TextBox.SelectionStart + this.editor.TextBox.SelectionLength); }
		}

		/// <summary>Gets the position where the selection starts, or sets it as the caret position (selecting nothing).</summary>
		public TextPosition StartPosition {
			get { return this.editor.Document.CurrentSnapshot.OffsetToPosition(this.StartOffset); }
			set { this.SelectRange(this.editor.Document.CurrentSnapshot.PositionToOffset(value), 0); }
		}

		/// <summary>Gets the position where the selection ends.</summary>
		public TextPosition EndPosition {
			get { return this.editor.Document.CurrentSnapshot.OffsetToPosition(this.EndOffset); }
		}

		/// <summary>Selects a range of the document given by positions.</summary>
		public void SelectRange(TextPositionRange positionRange) {
			ITextSnapshot snapshot = this.editor.Document.CurrentSnapshot;
			int startOffset = snapshot.PositionToOffset(positionRange.StartPosition);
			this.SelectRange(startOffset, snapshot.PositionToOffset(positionRange.EndPosition) - startOffset);
		}

		/// <summary>Selects a range of the document.</summary>
		public void SelectRange(TextRange textRange) {
			this.SelectRange(textRange.StartOffset, textRange.EndOffset - textRange.StartOffset);
		}

		/// <summary>Selects a range of the document.</summary>
		public void SelectRange(int startOffset, int length) {
			int start = this.editor.ToTextBoxOffset(startOffset);
			int end = this.editor.ToTextBoxOffset(startOffset + length);
			this.editor.TextBox.Select(start, end - start);
			this.editor.TextBox.ScrollToLine(Math.Max(0, this.editor.TextBox.GetLineIndexFromCharacterIndex(start)));
		}

	}

	/// <summary>
	/// The caret of a <see cref="SyntaxEditor"/>.
	/// </summary>
	public class Caret {

		private readonly SyntaxEditor editor;

		internal Caret(SyntaxEditor editor) {
			this.editor = editor;
		}

		/// <summary>Gets the caret's document offset.</summary>
		public int Offset {
			get { return this.editor.ActiveView.Selection.EndOffset; }
		}

		/// <summary>Gets the caret's position.</summary>
		public TextPosition Position {
			get { return this.editor.Document.CurrentSnapshot.OffsetToPosition(this.Offset); }
		}

		/// <summary>Gets the one-based column of the caret, tabs counted to the next tab stop.</summary>
		public int DisplayCharacterColumn {
			get {
				TextPosition position = this.Position;
				string line = this.editor.Document.CurrentSnapshot.Lines[position.Line].Text;
				int tabSize = Math.Max(1, this.editor.Document.TabSize);
				int column = 0;
				for (int index = 0; (index < position.Character) && (index < line.Length); index++)
					column = (line[index] == '\t') ? ((column / tabSize) + 1) * tabSize : column + 1;
				return column + 1;
			}
		}

	}

	/// <summary>
	/// The data of an event about the selection of a view.
	/// </summary>
	public class EditorViewSelectionEventArgs : EventArgs {

		/// <summary>Initializes a new instance.</summary>
		public EditorViewSelectionEventArgs(EditorView view) {
			this.View = view;
		}

		/// <summary>Gets the view.</summary>
		public EditorView View { get; private set; }

	}
}
