/*
 * Highlights the breakpoint lines and the term the LL parser debugger is currently on in an EBNF
 * document. Update is called with the debugger and a snapshot. It compares the debugger state's
 * breakpoints with the ones already held, recomputes the current term range, and raises
 * TagsChanged over one span covering every range that changed. GetTags only reads the stored
 * ranges, so what it returns reflects the last Update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Tagging.Implementation;
using QuaneniaSoftware.Text.Parsing.LLParser.Debugging;
using QuaneniaSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using QuaneniaSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Debugging {
	/// <summary>
	/// Tags breakpoints and the stack location.
	/// </summary>
	public class EbnfDebuggingTagger : TaggerBase<IClassificationTag> {
		
		/// <summary>
		/// Shared by every instance; created and given styles once in the static constructor.
		/// </summary>
		static IClassificationType breakpointClassificationType;
		static IClassificationType currentTermCanMatchClassificationType;
		static IClassificationType currentTermParsingClassificationType;

		static EbnfDebuggingTagger() {
			breakpointClassificationType = new ClassificationType("Breakpoint");
			currentTermCanMatchClassificationType = new ClassificationType("DebuggerCurrentTermCanMatch", "Current Term (Can-Match)");
			currentTermParsingClassificationType = new ClassificationType("DebuggerCurrentTermParsing", "Current Term (Parsing)");

			// The breakpoint style gets two brushes, while both current-term styles pass null as
			// the first brush.
			AmbientHighlightingStyleRegistry.Instance.Register(breakpointClassificationType, new HighlightingStyle(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 255)), new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 150, 58, 70))));
			AmbientHighlightingStyleRegistry.Instance.Register(currentTermCanMatchClassificationType, new HighlightingStyle(null, new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 254, 203, 172))));
			AmbientHighlightingStyleRegistry.Instance.Register(currentTermParsingClassificationType, new HighlightingStyle(null, new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 238, 98))));
		}

		/// <summary>
		/// The two lists are kept apart. Ranges are added and removed by value, so two breakpoints
		/// that map to the same line share one range entry, and removing either one removes it.
		/// </summary>
		List<IBreakpoint> breakpoints = new List<IBreakpoint>();
		List<TextRange> breakpointTextRanges = new List<TextRange>();
		/// <summary>
		/// Null when nothing is highlighted; currentTermIsCanMatch is only read while this has a
		/// value.
		/// </summary>
		TextRange? currentTermTextRange = null;
		bool currentTermIsCanMatch;

		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		/// <param name="document">The <see cref="ICodeDocument"/> to which the tagger is attached.</param>
		public EbnfDebuggingTagger(ICodeDocument document) 
		: base("EbnfDebuggingTagger", new Ordering[] { new Ordering("Token", OrderPlacement.Before) }, document, true) {}

		static TextRange? GetBreakpointTextRange(IDebugger debugger, ITextSnapshot snapshot, IBreakpoint breakpoint) {
			if (breakpoint.Symbol as IDebuggableNonTerminal is IDebuggableNonTerminal nonTerminal) {
				if (nonTerminal.EbnfPositionRange is TextPositionRange nonTerminalRange) {
					var ebnfPositionRange = new TextPositionRange(nonTerminalRange.StartPosition, new TextPosition(nonTerminalRange.StartPosition.Line, snapshot.Lines[nonTerminalRange.StartPosition.Line].Length));
					return snapshot.PositionRangeToTextRange(ebnfPositionRange);
				}
			}
			return null;
		}

		/// <summary>
		/// Gets all the tags of specified types that intersect the specified snapshot ranges.
		/// </summary>
		/// <param name="snapshotRanges">A <see cref="NormalizedTextSnapshotRangeCollection"/> containing <see cref="ITextSnapshotRange"/> objects.</param>
		/// <param name="parameter">An optional custom parameter.</param>
		/// <returns>A collection of tags within the specified range.</returns>
		public override IEnumerable<TagSnapshotRange<IClassificationTag>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter) {
			if (snapshotRanges != null) {
				foreach (TextSnapshotRange snapshotRange in snapshotRanges) {
					// The current term takes precedence: when it meets a requested range, no
					// breakpoint tags are returned for that range.
					if ((this.currentTermTextRange != null) && (((TextRange)this.currentTermTextRange).IntersectsWith((snapshotRange).TextRange))) {
						var tag = new ClassificationTag();
						tag.ClassificationType = this.currentTermIsCanMatch ? currentTermCanMatchClassificationType : currentTermParsingClassificationType;
						// The tag covers the whole stored range, not just the part inside the
						// requested range.
						yield return new TagSnapshotRange<IClassificationTag>(new TextSnapshotRange(snapshotRange.Snapshot, ((TextRange)this.currentTermTextRange).StartOffset, ((TextRange)this.currentTermTextRange).EndOffset), tag);
					} else {
						foreach (TextRange breakPointTextRange in this.breakpointTextRanges) {
							if (breakPointTextRange.IntersectsWith((snapshotRange).TextRange)) {
								var tag = new ClassificationTag();
								tag.ClassificationType = breakpointClassificationType;
								yield return new TagSnapshotRange<IClassificationTag>(new TextSnapshotRange(snapshotRange.Snapshot, breakPointTextRange.StartOffset, breakPointTextRange.EndOffset), tag);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Updates the current tagger.
		/// </summary>
		/// <param name="debugger">The <see cref="IDebugger"/>.</param>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/>.</param>
		public void Update(IDebugger debugger, ITextSnapshot snapshot) {
			IDebuggerState debuggerState = debugger.State;

			// Track the changed document range
			int startOffset = Int32.MaxValue;
			// The span starts empty, with start at Int32.MaxValue and end at 0, and each changed
			// range widens it. Example: an old current term at 10–25 plus a new breakpoint at
			// 40–60 gives 10–60. If end is still 0 at the finish, no event is raised.
			int endOffset = 0;

			// Check for any breakpoint removals or additions
			List<IBreakpoint> addBreakpoints = new List<IBreakpoint>();
			List<IBreakpoint> removeBreakpoints = new List<IBreakpoint>();
			IBreakpoint breakpoint;
			if (debuggerState != null) {
				// If the debugger's context is gone, the breakpoints collected so far are kept and
				// the rest are skipped.
				try {
					foreach (IBreakpoint addBreakpoint in debuggerState.Breakpoints) {
						breakpoint = addBreakpoint;
						if (!this.breakpoints.Contains(breakpoint))
							addBreakpoints.Add(breakpoint);
					}
				} catch (AppDomainUnloadedException) {
					// Ignore
				}
			}
			foreach (IBreakpoint removeBreakpoint in this.breakpoints) {
				breakpoint = removeBreakpoint;
				// A null state means every held breakpoint is treated as removed.
				if ((debuggerState == null) || (!debuggerState.Breakpoints.Contains(breakpoint)))
					removeBreakpoints.Add(breakpoint);
			}

			// Update the text range that matches the current term
			if (this.currentTermTextRange != null) {
				// The previous current-term range is included so that its old highlight is
				// repainted away.
				startOffset = Math.Min(startOffset, ((TextRange)this.currentTermTextRange).StartOffset);
				endOffset = Math.Max(endOffset, ((TextRange)this.currentTermTextRange).EndOffset);
			}

			// Remove breakpoints
			foreach (IBreakpoint breakpoint2 in removeBreakpoints) {
				breakpoint = breakpoint2;
				// When no range can be computed, the breakpoint stays in the list and is checked
				// again on the next Update.
				TextRange? breakpointRange = GetBreakpointTextRange(debugger, snapshot, breakpoint);
				if (breakpointRange != null) {
					if (this.breakpoints.Contains(breakpoint))
						this.breakpoints.Remove(breakpoint);
					if (this.breakpointTextRanges.Contains(breakpointRange.Value))
						this.breakpointTextRanges.Remove(breakpointRange.Value);

					startOffset = Math.Min(startOffset, breakpointRange.Value.StartOffset);
					endOffset = Math.Max(endOffset, breakpointRange.Value.EndOffset);
				}
			}

			// Set the current term text range
			this.currentTermTextRange = null;
			// The top of the term stack is the term being parsed; nothing is highlighted when
			// stopped (or detached) or when the stack is empty.
			if ((debuggerState != null) && (debuggerState.TermStack.Count > 0) && (debugger.Mode != DebuggerMode.Stopped) && (debuggerState.TermStack.Peek().EbnfPositionRange is TextPositionRange position))
				this.currentTermTextRange = snapshot.PositionRangeToTextRange(position);

			if (((this.currentTermTextRange) is TextRange currentRange)) {
				// debuggerState is non-null here, because a current range is only set when the
				// state exists.
				this.currentTermIsCanMatch = debuggerState.IsBreakForCanMatch;
				startOffset = Math.Min(startOffset, currentRange.StartOffset);
				endOffset = Math.Max(endOffset, currentRange.EndOffset);
			}

			// Add breakpoints
			foreach (IBreakpoint breakpoint3 in addBreakpoints) {
				breakpoint = breakpoint3;
				TextRange? breakpointRange = GetBreakpointTextRange(debugger, snapshot, breakpoint);
				if (breakpointRange != null) {
					if (!this.breakpoints.Contains(breakpoint))
						this.breakpoints.Add(breakpoint);
					if (!this.breakpointTextRanges.Contains(breakpointRange.Value))
						this.breakpointTextRanges.Add(breakpointRange.Value);

					startOffset = Math.Min(startOffset, breakpointRange.Value.StartOffset);
					endOffset = Math.Max(endOffset, breakpointRange.Value.EndOffset);
				}
			}

			// Update synchronous snapshot tags
			if (endOffset > 0) {
				// Offsets were computed against the snapshot passed in, but the event is raised on
				// the document's current snapshot.
				this.OnTagsChanged(new TagsChangedEventArgs(new TextSnapshotRange(this.Document.CurrentSnapshot, startOffset, endOffset)));
			}
		}

	}
}
