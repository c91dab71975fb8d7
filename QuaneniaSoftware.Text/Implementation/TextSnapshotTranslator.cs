namespace QuaneniaSoftware.Text.Implementation {

	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Translates offsets and ranges between the snapshots of one document by replaying the
	/// operations of the text changes that lie between them.
	/// </summary>
	internal static class TextSnapshotTranslator {

		/// <summary>
		/// One step of a translation: an operation that deletes <c>DeletionLength</c> characters at
		/// <c>StartOffset</c> and inserts <c>InsertedText</c> there.
		/// </summary>
		private struct Step {
			public int StartOffset;
			public int DeletionLength;
			public string InsertedText;
		}

		/// <summary>
		/// Returns the steps that lead from one snapshot to another of the same document, in order.
		/// </summary>
		private static List<Step> GetSteps(ITextSnapshot fromSnapshot, ITextSnapshot toSnapshot) {
			TextSnapshot from = fromSnapshot as TextSnapshot;
			TextSnapshot to = toSnapshot as TextSnapshot;
			if ((from == null) || (to == null) || (from.Document != to.Document))
				throw new ArgumentException("The snapshots do not belong to the same document.");

			List<Step> steps = new List<Step>();
			if (from.Version.Number <= to.Version.Number) {
				// Forward: replay each change's operations
				for (TextSnapshot snapshot = from; snapshot != to; snapshot = snapshot.NextSnapshot) {
					if (snapshot.NextChange == null)
						throw new ArgumentException("The target snapshot does not follow from the source snapshot.");
					foreach (TextChangeOperation operation in snapshot.NextChange.OperationList)
						steps.Add(new Step { StartOffset = operation.StartOffset, DeletionLength = operation.DeletionLength, InsertedText = operation.InsertedText });
				}
			}
			else {
				// Backward: replay the inverse of each operation, last first
				List<TextChangeOperation> operations = new List<TextChangeOperation>();
				for (TextSnapshot snapshot = to; snapshot != from; snapshot = snapshot.NextSnapshot) {
					if (snapshot.NextChange == null)
						throw new ArgumentException("The source snapshot does not follow from the target snapshot.");
					foreach (TextChangeOperation operation in snapshot.NextChange.OperationList)
						operations.Add(operation);
				}
				for (int index = operations.Count - 1; index >= 0; index--) {
					TextChangeOperation operation = operations[index];
					steps.Add(new Step { StartOffset = operation.StartOffset, DeletionLength = operation.InsertionLength, InsertedText = operation.DeletedText });
				}
			}
			return steps;
		}

		/// <summary>
		/// Returns whether the text is non-empty and only whitespace.
		/// </summary>
		private static bool IsWhitespace(string text) {
			if (String.IsNullOrEmpty(text))
				return false;
			foreach (char c in text) {
				if (!Char.IsWhiteSpace(c))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Moves an offset through one step.
		/// </summary>
		private static int TranslateOffset(Step step, int offset, TextOffsetTrackingMode trackingMode) {
			int insertionLength = (step.InsertedText != null ? step.InsertedText.Length : 0);
			int deletionEndOffset = step.StartOffset + step.DeletionLength;
			if (offset < step.StartOffset)
				return offset;
			if (offset > deletionEndOffset)
				return offset + insertionLength - step.DeletionLength;
			if (step.DeletionLength == 0)
				return (trackingMode == TextOffsetTrackingMode.Positive) ? step.StartOffset + insertionLength : step.StartOffset;
			if (offset == step.StartOffset)
				return step.StartOffset;
			if (offset == deletionEndOffset)
				return step.StartOffset + insertionLength;
			// Inside the deleted text
			return (trackingMode == TextOffsetTrackingMode.Positive) ? step.StartOffset + insertionLength : step.StartOffset;
		}

		/// <summary>
		/// Moves an offset through one operation.
		/// </summary>
		/// <param name="operation">The operation.</param>
		/// <param name="offset">The offset in the text before the operation.</param>
		/// <param name="trackingMode">How the offset moves when text is inserted exactly at it.</param>
		/// <returns>The offset in the text after the operation.</returns>
		public static int TranslateOffset(TextChangeOperation operation, int offset, TextOffsetTrackingMode trackingMode) {
			return TranslateOffset(new Step { StartOffset = operation.StartOffset, DeletionLength = operation.DeletionLength, InsertedText = operation.InsertedText }, offset, trackingMode);
		}

		/// <summary>
		/// Translates an offset from one snapshot to another of the same document.
		/// </summary>
		/// <param name="fromSnapshot">The snapshot of the offset.</param>
		/// <param name="offset">The offset.</param>
		/// <param name="toSnapshot">The target snapshot.</param>
		/// <param name="trackingMode">How the offset moves when text is inserted exactly at it.</param>
		/// <returns>The offset in the target snapshot.</returns>
		public static int TranslateOffset(ITextSnapshot fromSnapshot, int offset, ITextSnapshot toSnapshot, TextOffsetTrackingMode trackingMode) {
			if (fromSnapshot == toSnapshot)
				return offset;
			foreach (Step step in GetSteps(fromSnapshot, toSnapshot))
				offset = TranslateOffset(step, offset, trackingMode);
			return Math.Max(0, Math.Min(offset, toSnapshot.Length));
		}

		/// <summary>
		/// Translates a range from one snapshot to another of the same document.
		/// </summary>
		/// <param name="fromSnapshot">The snapshot of the range.</param>
		/// <param name="textRange">The range.</param>
		/// <param name="toSnapshot">The target snapshot.</param>
		/// <param name="trackingModes">How the range's edges move.</param>
		/// <returns>The range in the target snapshot.</returns>
		public static TextRange TranslateRange(ITextSnapshot fromSnapshot, TextRange textRange, ITextSnapshot toSnapshot, TextRangeTrackingModes trackingModes) {
			if (fromSnapshot == toSnapshot)
				return textRange;

			bool isReversed = (textRange.StartOffset > textRange.EndOffset);
			int firstOffset = textRange.FirstOffset;
			int lastOffset = textRange.LastOffset;
			int length = lastOffset - firstOffset;
			foreach (Step step in GetSteps(fromSnapshot, toSnapshot)) {
				TextOffsetTrackingMode firstMode;
				TextOffsetTrackingMode lastMode;
				switch (trackingModes) {
					case TextRangeTrackingModes.None:
						firstMode = TextOffsetTrackingMode.Negative;
						lastMode = TextOffsetTrackingMode.Positive;
						break;
					case TextRangeTrackingModes.ConsumeWhitespaceBeforeAndAfter:
						bool isWhitespace = IsWhitespace(step.InsertedText);
						firstMode = (isWhitespace ? TextOffsetTrackingMode.Negative : TextOffsetTrackingMode.Positive);
						lastMode = (isWhitespace ? TextOffsetTrackingMode.Positive : TextOffsetTrackingMode.Negative);
						break;
					default:
						firstMode = TextOffsetTrackingMode.Positive;
						lastMode = TextOffsetTrackingMode.Negative;
						break;
				}
				// A zero-length range stays zero-length unless the edges are inclusive
				if ((firstOffset == lastOffset) && (trackingModes != TextRangeTrackingModes.None))
					lastMode = firstMode;
				firstOffset = TranslateOffset(step, firstOffset, firstMode);
				lastOffset = TranslateOffset(step, lastOffset, lastMode);
				if (lastOffset < firstOffset)
					lastOffset = firstOffset;
			}

			int snapshotLength = toSnapshot.Length;
			firstOffset = Math.Max(0, Math.Min(firstOffset, snapshotLength));
			if (trackingModes == TextRangeTrackingModes.DoNotGrowOrShrink)
				lastOffset = Math.Min(firstOffset + length, snapshotLength);
			else
				lastOffset = Math.Max(firstOffset, Math.Min(lastOffset, snapshotLength));
			return isReversed ? new TextRange(lastOffset, firstOffset) : new TextRange(firstOffset, lastOffset);
		}
	}
}
