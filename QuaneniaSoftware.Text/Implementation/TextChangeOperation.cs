namespace QuaneniaSoftware.Text.Implementation {

	using System;

	/// <summary>
	/// Represents one operation of a text change: a deletion followed by an insertion at the same
	/// offset. Offsets are in the text as it is after the operations before this one.
	/// </summary>
	internal class TextChangeOperation : ITextChangeOperation {

		private string deletedText;
		private string insertedText;
		private bool isTextReplacement;
		private int startOffset;
		private TextPosition? startPosition;
		private Func<TextChangeOperation, TextPosition> startPositionProvider;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextChangeOperation"/> class.
		/// </summary>
		/// <param name="startOffset">The offset at which the operation starts.</param>
		/// <param name="startPositionProvider">Returns the position of the start offset in the text before the operation; called once, when first needed.</param>
		/// <param name="deletedText">The deleted text.</param>
		/// <param name="insertedText">The inserted text.</param>
		/// <param name="isTextReplacement">Whether the operation replaces the whole text.</param>
		public TextChangeOperation(int startOffset, Func<TextChangeOperation, TextPosition> startPositionProvider, string deletedText, string insertedText, bool isTextReplacement) {
			this.startOffset = startOffset;
			this.startPositionProvider = startPositionProvider;
			this.deletedText = deletedText ?? String.Empty;
			this.insertedText = insertedText ?? String.Empty;
			this.isTextReplacement = isTextReplacement;
		}

		/// <summary>
		/// Gets the offset at which the deleted text ended.
		/// </summary>
		public int DeletionEndOffset {
			get { return this.startOffset + this.deletedText.Length; }
		}

		/// <summary>
		/// Gets the number of characters deleted.
		/// </summary>
		public int DeletionLength {
			get { return this.deletedText.Length; }
		}

		/// <summary>
		/// Gets the deleted text.
		/// </summary>
		public string DeletedText {
			get { return this.deletedText; }
		}

		/// <summary>
		/// Gets the offset at which the inserted text ends.
		/// </summary>
		public int InsertionEndOffset {
			get { return this.startOffset + this.insertedText.Length; }
		}

		/// <summary>
		/// Gets the number of characters inserted.
		/// </summary>
		public int InsertionLength {
			get { return this.insertedText.Length; }
		}

		/// <summary>
		/// Gets the inserted text.
		/// </summary>
		public string InsertedText {
			get { return this.insertedText; }
		}

		/// <summary>
		/// Gets whether the operation replaced the document's whole text.
		/// </summary>
		public bool IsTextReplacement {
			get { return this.isTextReplacement; }
		}

		/// <summary>
		/// Gets the change in text length caused by the operation.
		/// </summary>
		public int LengthDelta {
			get { return this.insertedText.Length - this.deletedText.Length; }
		}

		/// <summary>
		/// Gets the offset at which the operation starts.
		/// </summary>
		public int StartOffset {
			get { return this.startOffset; }
		}

		/// <summary>
		/// Gets the line and character position of the start offset in the text before the operation.
		/// </summary>
		public TextPosition StartPosition {
			get {
				if (!this.startPosition.HasValue) {
					this.startPosition = this.startPositionProvider(this);
					this.startPositionProvider = null;
				}
				return this.startPosition.Value;
			}
		}

		/// <summary>
		/// Returns a string describing the operation.
		/// </summary>
		public override string ToString() {
			return "TextChangeOperation[Start=" + this.startOffset + ", Deleted=" + this.deletedText.Length + ", Inserted=" + this.insertedText.Length + "]";
		}
	}
}
