namespace QuaneniaSoftware.Text.Implementation {

	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Text;
	using QuaneniaSoftware.Text.Undo;

	/// <summary>
	/// Represents a set of text operations that is applied to a document as one change, and that
	/// the document's undo history can undo and redo.
	/// </summary>
	internal class TextChange : IUndoableTextChange {

		private bool isApplied;
		private List<TextChangeOperation> operations = new List<TextChangeOperation>();
		private ITextChangeOptions options;
		private List<int> originalOffsets = new List<int>();
		private TextSnapshot snapshot;
		private ITextChangeType type;
		private StringBuilder workingText;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextChange"/> class.
		/// </summary>
		/// <param name="snapshot">The snapshot the change applies to.</param>
		/// <param name="type">The type of the change.</param>
		/// <param name="options">The options, or <c>null</c>.</param>
		public TextChange(TextSnapshot snapshot, ITextChangeType type, ITextChangeOptions options) {
			if (snapshot == null)
				throw new ArgumentNullException("snapshot");
			this.snapshot = snapshot;
			this.type = type ?? TextChangeTypes.Custom;
			this.options = options;
		}

		/// <summary>
		/// Adds an operation.
		/// </summary>
		/// <param name="offset">The offset, adjusted as the options' <see cref="TextChangeOffsetDelta"/> says.</param>
		/// <param name="deletionLength">The number of characters to delete.</param>
		/// <param name="text">The text to insert, or <c>null</c>.</param>
		/// <param name="isTextReplacement">Whether the operation replaces the whole text.</param>
		internal void AddOperation(int offset, int deletionLength, string text, bool isTextReplacement) {
			if (this.isApplied)
				throw new InvalidOperationException("The text change has already been applied.");

			if (this.workingText == null)
				this.workingText = new StringBuilder(this.snapshot.Text);

			// Move the offset past the operations added before it
			int startOffset = offset;
			TextChangeOffsetDelta offsetDelta = (this.options != null ? this.options.OffsetDelta : TextChangeOffsetDelta.None);
			if (offsetDelta != TextChangeOffsetDelta.None) {
				for (int index = 0; index < this.operations.Count; index++) {
					int previousOffset = this.originalOffsets[index];
					if ((offsetDelta == TextChangeOffsetDelta.SequentialOnly) ||
						((offsetDelta == TextChangeOffsetDelta.Forward) && (previousOffset < offset)) ||
						((offsetDelta == TextChangeOffsetDelta.Positive) && (previousOffset <= offset)))
						startOffset += this.operations[index].LengthDelta;
				}
			}

			string insertedText = NormalizeLineTerminators(text);
			if ((deletionLength == 0) && (insertedText.Length == 0))
				return;

			string deletedText = this.workingText.ToString(startOffset, deletionLength);
			TextPosition startPosition = GetPosition(this.workingText, startOffset);
			this.workingText.Remove(startOffset, deletionLength);
			this.workingText.Insert(startOffset, insertedText);

			this.operations.Add(new TextChangeOperation(startOffset, startPosition, deletedText, insertedText, isTextReplacement));
			this.originalOffsets.Add(offset);
		}

		/// <summary>
		/// Applies the change to the document.
		/// </summary>
		/// <returns><c>true</c> if the document's text changed; otherwise, <c>false</c>.</returns>
		public bool Apply() {
			if (this.isApplied)
				return false;
			CodeDocument document = this.snapshot.Document as CodeDocument;
			if (document == null)
				return false;
			return document.ApplyTextChange(this);
		}

		/// <summary>
		/// Returns a copy of the change's operations that applies to the specified snapshot: the
		/// same operations to redo the change, or the inverse operations, last first, to undo it.
		/// </summary>
		/// <param name="targetSnapshot">The snapshot the new change applies to.</param>
		/// <param name="isUndo">Whether to make the undo of the change; otherwise the redo.</param>
		/// <returns>The new change.</returns>
		internal TextChange CreateUndoRedoChange(TextSnapshot targetSnapshot, bool isUndo) {
			TextChange change = new TextChange(targetSnapshot, this.type, null);
			change.IsUndo = isUndo;
			change.IsRedo = !isUndo;
			change.SelectionPositionRange = this.SelectionPositionRange;
			if (isUndo) {
				for (int index = this.operations.Count - 1; index >= 0; index--) {
					TextChangeOperation operation = this.operations[index];
					change.AddOperation(operation.StartOffset, operation.InsertionLength, operation.DeletedText, operation.IsTextReplacement);
				}
			}
			else {
				foreach (TextChangeOperation operation in this.operations)
					change.AddOperation(operation.StartOffset, operation.DeletionLength, operation.InsertedText, operation.IsTextReplacement);
			}
			return change;
		}

		/// <summary>
		/// Adds an operation that deletes the text in a range.
		/// </summary>
		public void DeleteText(TextRange textRange) {
			this.AddOperation(textRange.FirstOffset, textRange.AbsoluteLength, null, false);
		}

		/// <summary>
		/// Adds an operation that deletes text.
		/// </summary>
		public void DeleteText(int offset, int length) {
			this.AddOperation(offset, length, null, false);
		}

		/// <summary>
		/// Returns the line and character position of an offset in a text.
		/// </summary>
		private static TextPosition GetPosition(StringBuilder text, int offset) {
			int line = 0;
			int lineStart = 0;
			for (int index = 0; index < offset; index++) {
				if (text[index] == '\n') {
					line++;
					lineStart = index + 1;
				}
			}
			return new TextPosition(line, offset - lineStart);
		}

		/// <summary>
		/// Adds an operation that inserts text.
		/// </summary>
		public void InsertText(int offset, string text) {
			this.AddOperation(offset, 0, text, false);
		}

		/// <summary>
		/// Gets whether the change has been applied.
		/// </summary>
		internal bool IsApplied {
			get { return this.isApplied; }
		}

		/// <summary>
		/// Gets whether the change redoes an undone change.
		/// </summary>
		public bool IsRedo { get; private set; }

		/// <summary>
		/// Gets whether the change undoes an earlier change.
		/// </summary>
		public bool IsUndo { get; private set; }

		/// <summary>
		/// Gets the index of the last operation that replaced the document's whole text, or -1.
		/// </summary>
		public int LastTextReplacementOperationIndex {
			get {
				for (int index = this.operations.Count - 1; index >= 0; index--) {
					if (this.operations[index].IsTextReplacement)
						return index;
				}
				return -1;
			}
		}

		/// <summary>
		/// Marks the change as applied and records the snapshot it made.
		/// </summary>
		/// <param name="resultSnapshot">The snapshot made by the change.</param>
		internal void MarkApplied(TextSnapshot resultSnapshot) {
			this.isApplied = true;
			this.ResultSnapshot = resultSnapshot;
			this.workingText = null;
		}

		/// <summary>
		/// Returns the text with each carriage return, or carriage return and newline pair, made a newline.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <returns>The normalized text.</returns>
		internal static string NormalizeLineTerminators(string text) {
			if (String.IsNullOrEmpty(text))
				return String.Empty;
			if (text.IndexOf('\r') == -1)
				return text;
			return text.Replace("\r\n", "\n").Replace('\r', '\n');
		}

		/// <summary>
		/// Gets the typed list of operations.
		/// </summary>
		internal IList<TextChangeOperation> OperationList {
			get { return this.operations; }
		}

		/// <summary>
		/// Gets the operations of the change, in the order they apply.
		/// </summary>
		public IList<ITextChangeOperation> Operations {
			get { return new ReadOnlyCollection<ITextChangeOperation>(this.operations.ConvertAll(operation => (ITextChangeOperation)operation)); }
		}

		/// <summary>
		/// Gets the options of the change, or <c>null</c>.
		/// </summary>
		internal ITextChangeOptions Options {
			get { return this.options; }
		}

		/// <summary>
		/// Adds an operation that replaces the text in a range.
		/// </summary>
		public void ReplaceText(TextRange textRange, string text) {
			this.AddOperation(textRange.FirstOffset, textRange.AbsoluteLength, text, false);
		}

		/// <summary>
		/// Adds an operation that replaces text.
		/// </summary>
		public void ReplaceText(int offset, int length, string text) {
			this.AddOperation(offset, length, text, false);
		}

		/// <summary>
		/// Gets or sets the snapshot the change made when it was last applied, or <c>null</c>.
		/// </summary>
		internal TextSnapshot ResultSnapshot { get; set; }

		/// <summary>
		/// Gets the text after all operations, or <c>null</c> when there are none.
		/// </summary>
		internal string ResultText {
			get { return (this.workingText != null ? this.workingText.ToString() : null); }
		}

		/// <summary>
		/// Gets or sets the selection to restore when the change is undone.
		/// </summary>
		public TextPositionRange? SelectionPositionRange { get; set; }

		/// <summary>
		/// Gets the snapshot the change applies to.
		/// </summary>
		public ITextSnapshot Snapshot {
			get { return this.snapshot; }
		}

		/// <summary>
		/// Gets the object that made the change, as given by the change's options.
		/// </summary>
		public object Source {
			get { return (this.options != null ? this.options.Source : null); }
		}

		/// <summary>
		/// Returns a string describing the change.
		/// </summary>
		public override string ToString() {
			return "TextChange[Type=" + this.type + ", Operations=" + this.operations.Count + "]";
		}

		/// <summary>
		/// Gets the type of the change.
		/// </summary>
		public ITextChangeType Type {
			get { return this.type; }
		}
	}
}
