using System;
using System.Linq;
using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Analysis;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Tagging.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.Text.Tagging.Implementation {
	/// <summary>
	/// Represents a tagger that tags matching structure items, such as matching braces, parentheses, HTML/XML region start and end tags, and any other user-defined structure matcher paris.
	/// </summary>
	/// <remarks>To use, add an instance to an <see cref="IEditorView"/> object's <see cref="IEditorView.TagAggregator">TagAggregator</see>.
	/// Matching delimiters will be highlighted if the <see cref="IEditorView"/>'s <see cref="SyntaxEditorControl.IsDelimiterHighlightingEnabled">IsDelimiterHighlightingEnabled</see> property is <c>true</c>.</remarks>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
	public class DelimiterHighlightTagger : CollectionTagger<IDelimiterHighlightTag>, QuaneniaSoftware.Text.Parsing.IParser, QuaneniaSoftware.Text.Utility.IKeyedObject, QuaneniaSoftware.Text.Parsing.IParseTarget {

		/// <summary>
		/// Held only so the event handlers can be removed in OnClosed; set to null there, which is
		/// why every handler checks it before use.
		/// </summary>
		private IEditorView   view;
		/// <summary>
		/// Used both as the parse request key and as this target's UniqueId, so each tagger
		/// instance has its own queued request rather than sharing one with other taggers.
		/// </summary>
		private Guid          uniqueId = Guid.NewGuid();
		/// <summary>
		/// Pause after the last caret move, focus gain or edit before a structure match is
		/// requested, so rapid typing or scrolling does not trigger a match each time.
		/// </summary>
		private int DelayMilliseconds = 100;

		/// <summary>
		/// Initializes a new instance of the <see cref="DelimiterHighlightTagger"/> class.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> with which this instance of a <see cref="DelimiterHighlightTagger"/> is associated.</param>
		public DelimiterHighlightTagger(IEditorView view) : base("DelimiterHighlight", null, view != null ? view.SyntaxEditor.Document : null) {
			if (view == null) throw new ArgumentNullException("view");
			this.view = view;

			this.view.HasFocusChanged              += new EventHandler(this.OnViewHasFocusChanged);
			this.view.SelectionChanged             += new EventHandler<EditorViewSelectionEventArgs>(this.OnViewSelectionChanged);
			this.view.SyntaxEditor.DocumentChanged += new EventHandler<EditorDocumentChangedEventArgs>(this.OnSyntaxEditorDocumentChanged);
			this.view.SyntaxEditor.DocumentTextChanged += new EventHandler<EditorSnapshotChangedEventArgs>(this.OnSyntaxEditorDocumentTextChanged);
		}

		/// <summary>
		/// Returns the data resulting from a parse request against the editor view snapshot to the requestor.
		/// </summary>
		/// <param name="request">The <see cref="IParseRequest"/> to parse.</param>
		/// <returns>
		/// An <see cref="IParseData"/> object that represents the results of the parse operation.
		/// </returns>
		IParseData QuaneniaSoftware.Text.Parsing.IParser.Parse(IParseRequest request) {
			// Only a request carrying a structure matcher in Tag and a snapshot can be matched;
			// anything else yields null, which NotifyParseComplete ignores.
			if (request != null) {
				IStructureMatcher matcher = request.Tag as IStructureMatcher;
				if ((matcher != null) && (request.Snapshot != null)) {
					// The match is anchored at the reader offset, which ProcessUniversalTimerTick
					// sets to the caret (selection end) when the request is built.
					IStructureMatchResultSet resultSet = matcher.Match(new TextSnapshotOffset(request.Snapshot, request.TextBufferReader.Offset));

					return new ParseData() { ResultSet = resultSet };
				}
			}

			return null;
		}

		/// <summary>
		/// Notifies the target that a parse operation has been completed.
		/// </summary>
		/// <param name="request">The <see cref="IParseRequest"/> that has been completed.</param>
		/// <param name="result">An <see cref="IParseData"/> object that represents the results of the parse operation.</param>
		void QuaneniaSoftware.Text.Parsing.IParseTarget.NotifyParseComplete(IParseRequest request, IParseData result) {
			if (this.view != null) {
				ParseData parseData = result as ParseData;
				if (parseData != null) {
					// The parse may complete on a dispatcher thread, so tag updates are marshalled
					// to the editor's UI thread before touching the collection.
					CompatibilityHelper.BeginInvoke<IStructureMatchResultSet>(this.view.SyntaxEditor, this.UpdateHighlights, parseData.ResultSet);
				}
			}
		}

		/// <summary>
		/// Gets the unique identifier for the parse target.
		/// </summary>
		/// <value>The unique identifier for the parse target.</value>
		Guid QuaneniaSoftware.Text.Parsing.IParseTarget.UniqueId {
			get { return this.uniqueId; }
		}

		/// <summary>
		/// Occurs when the document has changed.
		/// </summary>
		/// <param name="sender">The object originator of this event.</param>
		/// <param name="e">An <see cref="EditorDocumentChangedEventArgs"/> that contains event data.</param>
		private void OnSyntaxEditorDocumentChanged(object sender, EditorDocumentChangedEventArgs e) {
			if ((this.view != null) && (this.view.SyntaxEditor.IsDelimiterHighlightingEnabled)) {
				// Tags must follow the new document before highlights are reset, otherwise tags
				// for the old document would remain in the collection.
				this.ChangeDocument(e.NewValue);

				this.ResetHighlights(this.view.HasFocus);
			}
		}

		/// <summary>
		/// Occurs when document has changed.
		/// </summary>
		/// <param name="sender">The object originator of this event.</param>
		/// <param name="e">An <see cref="EditorSnapshotChangedEventArgs"/> that contains event data.</param>
		private void OnSyntaxEditorDocumentTextChanged(object sender, EditorSnapshotChangedEventArgs e) {
			if ((this.view != null) && (this.view.SyntaxEditor.IsDelimiterHighlightingEnabled))
				this.ResetHighlights(this.view.HasFocus);
		}

		/// <summary>
		/// Occurs when the HasFocusProperty has been changed.
		/// </summary>
		/// <param name="sender">The object originator of this event.</param>
		/// <param name="e">An <see cref="EventArgs"/> that contains event data.</param>
		private void OnViewHasFocusChanged(object sender, EventArgs e) {
			if (this.view == null) return;

			if (this.view.HasFocus) {
				// Timer slot 5 is shared by RegisterHandler, Start and Stop below; all must use
				// the same number. The handler is kept in a field so the delegate stays referenced
				// while registered.
				this.view.SyntaxEditor.UniversalTimer.RegisterHandler(5, 
					this.universalTimerDescriptionTipHandler = this.ProcessUniversalTimerTick);
				this.StartHighlightTimer();
			}
			else {
				// Losing focus unregisters the tick handler and clears highlights without
				// restarting, so no match runs for an unfocused view.
				this.view.SyntaxEditor.UniversalTimer.UnregisterHandler(5);
				this.ResetHighlights(false);
			}
		}

		/// <summary>
		/// Occurs when the selection has changed.
		/// </summary>
		/// <param name="sender">The object originator of this event.</param>
		/// <param name="e">An <see cref="EditorViewSelectionEventArgs"/> that contains event data.</param>
		private void OnViewSelectionChanged(object sender, EditorViewSelectionEventArgs e) {
			if ((this.view == null) || (!this.view.SyntaxEditor.IsDelimiterHighlightingEnabled)) return;

			// If the caret still sits on an existing highlight edge that the tag's MatchEdges
			// allows, or inside a highlighted range, the current highlights stay valid and no
			// rematch is needed.
			if (this.view.HasFocus) {
				// Check for matching delimiters
				if (this.Count > 0) {
					int position = this.view.Selection.EndOffset;
					foreach (TagVersionRange<IDelimiterHighlightTag> tagInfo in this) {
						IDelimiterHighlightTag tag = tagInfo.Tag;
						if (tag == null) continue;

						if (tagInfo.VersionRange.Document == this.view.CurrentSnapshot.Document) {
							TextSnapshotRange tagSnapshotRange = tagInfo.VersionRange.Translate(this.view.CurrentSnapshot);
							// A caret at a tag's start counts only for Left or Both edges; any
							// other edge skips to the next tag rather than checking the end or
							// containment.
							if (tagSnapshotRange.StartOffset == position) {
								switch (tag.MatchEdges) {
									case StructureMatchEdges.Left:
									case StructureMatchEdges.Both:
										return;
									default:
										continue;
								}
							}

							if (tagSnapshotRange.EndOffset == position) {
								switch (tag.MatchEdges) {
									case StructureMatchEdges.Right:
									case StructureMatchEdges.Both:
										return;
									default:
										continue;
								}
							}

							if (tagSnapshotRange.Contains(position)) return;
						}
					}
				}
			}

			// Reached when there are no tags, the view is unfocused, or the caret left every
			// highlight; clears and, only when focused, schedules a new match.
			this.ResetHighlights(this.view.HasFocus);
		}

		/// <summary>
		/// Occurs when the tag delay time has elapsed.
		/// </summary>
		/// <param name="timer">The <see cref="UniversalTimer"/> that is managing this event.</param>
		private void ProcessUniversalTimerTick(UniversalTimer timer) {
			if (this.view == null) return;

			// Find current match result for caret offset
			ITextSnapshotReader reader = this.view.CurrentSnapshot.GetReader(this.view.Selection.EndOffset);
			// Priority 300 and a zero repeat pause make the request run promptly, replacing any
			// earlier request with the same key.
			ParseRequest request = new ParseRequest(this.uniqueId.ToString(), reader.BufferReader, this, this);
			request.Priority = 300;
			request.RepeatedRequestPause = 0;
			request.Snapshot = this.view.CurrentSnapshot;
			request.Tag = this.view.SyntaxEditor.Document.Language.GetStructureMatcher();

			IParseRequestDispatcher dispatcher = AmbientParseRequestDispatcherProvider.Dispatcher;
			if (dispatcher != null)
				dispatcher.QueueRequest(request);
			else {
				// With no ambient dispatcher the parse runs synchronously on this thread, and the
				// result still goes through NotifyParseComplete and its UI marshalling.
				IParseData parseData = request.Parser.Parse(request);
				if (request.Target != null)
					request.Target.NotifyParseComplete(request, parseData);
			}
		}

		/// <summary>
		/// Resets the highlighting.
		/// </summary>
		/// <param name="restartTimer">if set to <c>true</c> to restart the highlight timer.</param>
		internal void ResetHighlights(bool restartTimer) {
			// The timer is stopped before clearing so a pending tick cannot fire between the clear
			// and a restart.
			this.StopHighlightTimer();
			this.Clear();

			if (restartTimer) this.StartHighlightTimer();
		}

		/// <summary>
		/// Starts the highlight timer.
		/// </summary>
		private void StartHighlightTimer() {
			if ((this.view == null) || (!this.view.SyntaxEditor.IsDelimiterHighlightingEnabled)) return;

			UniversalTimer syntaxEditorTimer = (this.view != null) && (this.view.SyntaxEditor != null) ? this.view.SyntaxEditor.UniversalTimer : null;
			if (syntaxEditorTimer == null) return;

			syntaxEditorTimer.Start(5, this.DelayMilliseconds);

			return;
		}

		/// <summary>
		/// Stops the highlight timer.
		/// </summary>
		private void StopHighlightTimer() {
			UniversalTimer syntaxEditorTimer = (this.view != null) && (this.view.SyntaxEditor != null) ? this.view.SyntaxEditor.UniversalTimer : null;
			if (syntaxEditorTimer == null) return;

			syntaxEditorTimer.Stop(5);
		}

		/// <summary>
		/// Updates the tagged delimiters.
		/// </summary>
		/// <param name="resultSet">The results of a structure match from a parse operation.</param>
		private void UpdateHighlights(IStructureMatchResultSet resultSet) {
			// Fewer than two results means no pair to show. Results from an older snapshot version
			// are stale because the text changed while matching ran, so tags are just cleared.
			if ((this.view == null) || (!this.view.HasFocus) || (!this.view.SyntaxEditor.IsDelimiterHighlightingEnabled) || 
				(resultSet == null) || (resultSet.Results == null) || (resultSet.Results.Count < 2) || 
				(resultSet.Results.First().SnapshotRange.Snapshot.Version != this.view.CurrentSnapshot.Version)) {
				this.Clear();
				return;
			}

			// The batch groups the clear and all additions so listeners see one change, not one
			// per tag.
			using (this.CreateBatch()) {
				// Clear all tags in the group
				this.Clear();

				foreach (IStructureMatchResult result in resultSet.Results) {
					if (result == null) continue;

					if (result.SnapshotRange.Snapshot.Document == this.view.CurrentSnapshot.Document) {
						TextSnapshotRange resultRange = result.SnapshotRange.TranslateTo(this.view.CurrentSnapshot, TextRangeTrackingModes.Default);
						if ((!resultRange.IsDeleted) && (this.view.CollapsedRegionManager != null)) {
							NormalizedTextSnapshotRangeCollection collapsedRanges = this.view.CollapsedRegionManager.GetCollapsedRanges(resultRange);
							if (collapsedRanges != null) {
								foreach (TextSnapshotRange collapsedRange in collapsedRanges) {
									// Returning here ends the whole update: if any delimiter is
									// hidden in a collapsed region, tags added earlier in this
									// loop remain, but no later results are added.
									if (collapsedRange.Contains(resultRange)) return;
								}
							}

							// Stored as a version range so the tag keeps tracking its text through
							// later edits until the next reset clears it.
							ITextVersionRange range = resultRange.ToVersionRange(TextRangeTrackingModes.ConsumeWhitespaceBeforeAndAfter);
							DelimiterHighlightTag tag = new DelimiterHighlightTag(result.MatchEdges);
							base.Add(new TagVersionRange<IDelimiterHighlightTag>(range, tag));
						}
					}
				}
			}
		}

		/// <summary>
		/// Called when the tag aggregator is closed.
		/// </summary>
		protected override void OnClosed() {
			if (this.view != null) {
				this.view.HasFocusChanged                          -= new EventHandler(this.OnViewHasFocusChanged);
				this.view.SelectionChanged                         -= new EventHandler<EditorViewSelectionEventArgs>(this.OnViewSelectionChanged);
				if (this.view.SyntaxEditor != null) {
					this.view.SyntaxEditor.DocumentChanged         -= new EventHandler<EditorDocumentChangedEventArgs>(this.OnSyntaxEditorDocumentChanged);
					this.view.SyntaxEditor.DocumentTextChanged     -= new EventHandler<EditorSnapshotChangedEventArgs>(this.OnSyntaxEditorDocumentTextChanged);
				}

				this.view = null;
			}

			base.OnClosed();
		}

		/// <summary>
		/// Represents the results of a parse operation performed by a <see cref="DelimiterHighlightTagger"/>.
		/// </summary>
		private class ParseData : IParseData {

			/// <summary>
			/// Gets or sets the collection of search results created from a <see cref="DelimiterHighlightTagger"/> parse operation.
			/// </summary>
			public IStructureMatchResultSet ResultSet { get; set; }

		}

		/// <summary>
		/// The field exists only to keep the registered timer delegate referenced; it is never
		/// read.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
		private UniversalTimer.TickHandler universalTimerDescriptionTipHandler = null;
	}
}
