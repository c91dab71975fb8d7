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
		private bool isSequential = true;	// Whether each operation starts at or after the end of the one before it
		private List<TextChangeOperation> operations = new List<TextChangeOperation>();
		private ITextChangeOptions options;
		private List<int> originalOffsets = new List<int>();
		private TextSnapshot snapshot;
		private ITextChangeType type;
		private int lastInsertionEndOffset;	// Where the last operation's inserted text ends
		private int lengthDelta;	// The sum of the operations' length deltas
		private StringBuilder workingText;	// The text after the operations; made only once an operation starts before the end of the one before it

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

			// Move the offset past the operations added before it
			int startOffset = offset;
			TextChangeOffsetDelta offsetDelta = (this.options != null ? this.options.OffsetDelta : TextChangeOffsetDelta.None);
			if (offsetDelta == TextChangeOffsetDelta.SequentialOnly)
				startOffset += this.lengthDelta;
			else if (offsetDelta != TextChangeOffsetDelta.None) {
				for (int index = 0; index < this.operations.Count; index++) {
					int previousOffset = this.originalOffsets[index];
					if (((offsetDelta == TextChangeOffsetDelta.Forward) && (previousOffset < offset)) ||
						((offsetDelta == TextChangeOffsetDelta.Positive) && (previousOffset <= offset)))
						startOffset += this.operations[index].LengthDelta;
				}
			}

			string insertedText = NormalizeLineTerminators(text);
			if ((deletionLength == 0) && (insertedText.Length == 0))
				return;

			// While each operation starts at or after the end of the one before it, the text it
			// deletes is still the snapshot's text, and the result is built in one pass on Apply
			string deletedText;
			if (this.isSequential && ((this.operations.Count == 0) || (startOffset >= this.lastInsertionEndOffset)))
				deletedText = this.snapshot.Text.Substring(startOffset - this.lengthDelta, deletionLength);
			else {
				if (this.isSequential) {
					this.workingText = this.BuildText(this.operations.Count);
					this.isSequential = false;
				}
				deletedText = this.workingText.ToString(startOffset, deletionLength);
				this.workingText.Remove(startOffset, deletionLength);
				this.workingText.Insert(startOffset, insertedText);
			}

			this.operations.Add(new TextChangeOperation(startOffset, this.GetStartPosition, deletedText, insertedText, isTextReplacement));
			this.originalOffsets.Add(offset);
			this.lastInsertionEndOffset = startOffset + insertedText.Length;
			this.lengthDelta += insertedText.Length - deletedText.Length;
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
		/// same operations to redo the change, or the inverse operations, last first, to undo it, with the change's source.
		/// </summary>
		/// <param name="targetSnapshot">The snapshot the new change applies to.</param>
		/// <param name="isUndo">Whether to make the undo of the change; otherwise the redo.</param>
		/// <returns>The new change.</returns>
		internal TextChange CreateUndoRedoChange(TextSnapshot targetSnapshot, bool isUndo) {
			TextChange change = new TextChange(targetSnapshot, this.type, new TextChangeOptions() { Source = this.Source });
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
		/// Returns the snapshot's text with the first operations applied.
		/// </summary>
		/// <param name="count">The number of operations to apply.</param>
		/// <returns>The text.</returns>
		private StringBuilder BuildText(int count) {
			string text = this.snapshot.Text;
			StringBuilder builder = new StringBuilder(text.Length + Math.Max(0, this.lengthDelta));
			if (this.isSequential || (count == 0)) {
				// The operations are in ascending order and do not overlap: copy the text between them
				int offset = 0;
				int delta = 0;
				for (int index = 0; index < count; index++) {
					TextChangeOperation operation = this.operations[index];
					int originalStartOffset = operation.StartOffset - delta;
					builder.Append(text, offset, originalStartOffset - offset);
					builder.Append(operation.InsertedText);
					offset = originalStartOffset + operation.DeletionLength;
					delta += operation.LengthDelta;
				}
				builder.Append(text, offset, text.Length - offset);
			}
			else {
				// Replay the operations one after another
				builder.Append(text);
				for (int index = 0; index < count; index++) {
					TextChangeOperation operation = this.operations[index];
					builder.Remove(operation.StartOffset, operation.DeletionLength);
					builder.Insert(operation.StartOffset, operation.InsertedText);
				}
			}
			return builder;
		}

		/// <summary>
		/// Returns the line and character position of an operation's start offset in the text before the operation.
		/// </summary>
		/// <param name="operation">The operation.</param>
		/// <returns>The position.</returns>
		private TextPosition GetStartPosition(TextChangeOperation operation) {
			int count = this.operations.IndexOf(operation);
			if (count <= 0)
				return this.snapshot.OffsetToPosition(operation.StartOffset);

			StringBuilder text = this.BuildText(count);
			int line = 0;
			int lineStart = 0;
			for (int index = 0; index < operation.StartOffset; index++) {
				if (text[index] == '\n') {
					line++;
					lineStart = index + 1;
				}
			}
			return new TextPosition(line, operation.StartOffset - lineStart);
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
			get {
				if (this.operations.Count == 0)
					return null;
				return (this.isSequential ? this.BuildText(this.operations.Count) : this.workingText).ToString();
			}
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
