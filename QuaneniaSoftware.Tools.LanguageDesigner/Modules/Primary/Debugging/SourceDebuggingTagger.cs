/*
 * Highlights the parser's current token and look-ahead token in a code document while a debugger
 * runs. The static constructor registers the two classification types and their highlighting
 * styles once. Update reads the token reader from the debugger's state, stores both token ranges
 * as plain offsets and raises TagsChanged over the span covering the old and new ranges, so the
 * editor both clears stale highlights and paints new ones. GetTags then returns a classification
 * tag for each stored range that intersects a requested range.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text.Parsing.LLParser.Debugging;
using QuaneniaSoftware.Text.Parsing.LLParser.Debugging.CursorPositioning;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Tagging.Implementation;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using QuaneniaSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;
using System.Windows.Media;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Debugging {

	/// <summary>
	/// Represents a tagger that provides tags to identify the source during debugging.
	/// </summary>
	public class SourceDebuggingTagger : TaggerBase<IClassificationTag> {

		/// <summary>
		/// Offsets of the highlighted tokens, or null when there is nothing to show; only Update
		/// writes them.
		/// </summary>
		private TextRange? currentTokenTextRange;
		private TextRange? lookAheadTokenTextRange;
		
		private static IClassificationType currentTokenClassificationType;
		private static IClassificationType lookAheadTokenClassificationType;
		
		/// <summary>
		/// Initializes the <see cref="SourceDebuggingTagger"/> class.
		/// </summary>
		static SourceDebuggingTagger() {
			// The keys given here are what the ambient registry and any style lookups use to match
			// these types.
			currentTokenClassificationType = new ClassificationType("DebuggerCurrentToken", "Current Token");
			lookAheadTokenClassificationType = new ClassificationType("DebuggerLookAheadToken", "Look-Ahead Token");

			// Each style is built with a null first argument and an opaque solid brush, so the two
			// token kinds are told apart only by their brushes.
			AmbientHighlightingStyleRegistry.Instance.Register(currentTokenClassificationType, new HighlightingStyle(null, new SolidColorBrush(Color.FromArgb(255, 180, 228, 180))));
			AmbientHighlightingStyleRegistry.Instance.Register(lookAheadTokenClassificationType, new HighlightingStyle(null, new SolidColorBrush(Color.FromArgb(255, 255, 238, 98))));
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SourceDebuggingTagger"/> class.
		/// </summary>
		/// <param name="document">The <see cref="ICodeDocument"/> that owns this tagger.</param>
		public SourceDebuggingTagger(ICodeDocument document) : base("SourceDebuggingTagger", null, document, true) {}
		
		public override IEnumerable<TagSnapshotRange<IClassificationTag>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter) {
			if (snapshotRanges != null) {
				foreach (TextSnapshotRange snapshotRange in snapshotRanges) {
					// The tag spans the whole token, not just the overlap with the requested
					// range. If a token crosses several requested ranges, one tag is yielded per
					// range.
					if ((this.currentTokenTextRange.HasValue) && (this.currentTokenTextRange.Value.IntersectsWith(snapshotRange.TextRange))) {
						ClassificationTag tag = new ClassificationTag();
						tag.ClassificationType = currentTokenClassificationType;
						// The stored offsets carry no snapshot, so they are applied to whichever
						// snapshot the request comes from.
						yield return new TagSnapshotRange<IClassificationTag>(new TextSnapshotRange(snapshotRange.Snapshot, this.currentTokenTextRange.Value), tag);
					}

					if ((this.lookAheadTokenTextRange.HasValue) && (this.lookAheadTokenTextRange.Value.IntersectsWith(snapshotRange.TextRange))) {
						ClassificationTag tag = new ClassificationTag();
						tag.ClassificationType = lookAheadTokenClassificationType;
						yield return new TagSnapshotRange<IClassificationTag>(new TextSnapshotRange(snapshotRange.Snapshot, this.lookAheadTokenTextRange.Value), tag);
					}
				}
			}
		}

		/// <summary>
		/// debugger must be non-null because its State is read at once. State and its TokenReader
		/// may be null, and either case clears the highlights.
		/// </summary>
		public void Update(IDebugger debugger) {
			IDebuggerState state = debugger.State;
			QuaneniaSoftware.Text.Parsing.LLParser.ITokenReader tokenReader = (state != null ? state.TokenReader : null);

			// These start as an empty span. Example: an old current token at 10–15 and a new one
			// at 20–25 widen it to 10–25.
			int minOffset = int.MaxValue;
			int maxOffset = 0;

			// The old ranges are folded in before they are overwritten, so the later TagsChanged
			// also covers the highlights being removed.
			if (this.currentTokenTextRange.HasValue) {
				minOffset = Math.Min(minOffset, this.currentTokenTextRange.Value.StartOffset);
				maxOffset = Math.Max(maxOffset, this.currentTokenTextRange.Value.EndOffset);
			}

			if (this.lookAheadTokenTextRange.HasValue) {
				minOffset = Math.Min(minOffset, this.lookAheadTokenTextRange.Value.StartOffset);
				maxOffset = Math.Max(maxOffset, this.lookAheadTokenTextRange.Value.EndOffset);
			}

			// Highlights are shown only while the debugger is not in Stopped mode and a token
			// reader exists.
			if ((state != null) && (tokenReader != null) && (debugger.Mode != DebuggerMode.Stopped)) {
				this.currentTokenTextRange = (tokenReader.Token == null ? null : tokenReader.Token.TextRange);
				this.lookAheadTokenTextRange = (tokenReader.LookAheadToken == null ? null : tokenReader.LookAheadToken.TextRange);
			}
			else {
				this.currentTokenTextRange = null;
				this.lookAheadTokenTextRange = null;
			}

			if (this.currentTokenTextRange.HasValue) {
				minOffset = Math.Min(minOffset, this.currentTokenTextRange.Value.StartOffset);
				maxOffset = Math.Max(maxOffset, this.currentTokenTextRange.Value.EndOffset);
			}

			if (this.lookAheadTokenTextRange.HasValue) {
				minOffset = Math.Min(minOffset, this.lookAheadTokenTextRange.Value.StartOffset);
				maxOffset = Math.Max(maxOffset, this.lookAheadTokenTextRange.Value.EndOffset);
			}

			// maxOffset stays 0 when no range existed before or after the call. A range ending at
			// offset 0 also leaves it at 0, and in both cases no event is raised.
			if (maxOffset > 0) this.OnTagsChanged(new TagsChangedEventArgs(new TextSnapshotRange(this.Document.CurrentSnapshot, minOffset, maxOffset)));
		}

	}

}
