using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments.Implementation {
	/// <summary>
	/// Base for managers that draw one adornment per text bound of each tag of type TTag.
	/// Adornments are rebuilt per view line on layout and on tag changes, and are shifted rather
	/// than rebuilt when a line only moves.
	/// </summary>
	public abstract class DecorationAdornmentManagerBase<TView, TTag> : AdornmentManagerBase<TView> where TView : ITextView where TTag : QuaneniaSoftware.Text.Tagging.ITag {

		private QuaneniaSoftware.Text.Tagging.ITagAggregator<TTag> tagAggregator;

		/// <summary>
		/// Called once for every bound a tag covers on a line, so a tag that spans wrapped segments
		/// gets several calls.
		/// </summary>
		protected abstract void AddAdornment(ITextViewLine viewLine, QuaneniaSoftware.Text.Tagging.TagSnapshotRange<TTag> tagRange, TextBounds bounds);

		protected DecorationAdornmentManagerBase(TView view, AdornmentLayerDefinition layerDefinition) : this(view, layerDefinition, true) { }

		protected DecorationAdornmentManagerBase(TView view, AdornmentLayerDefinition layerDefinition, bool isForLanguage) : base(view, layerDefinition, isForLanguage) {
			// Create the tag aggregator
			this.tagAggregator = view.CreateTagAggregator<TTag>();
			// The aggregator is owned by this manager. OnClosed unhooks it and disposes it, so it
			// must not be shared.
			this.tagAggregator.TagsChanged += new EventHandler<QuaneniaSoftware.Text.Tagging.TagsChangedEventArgs>(this.OnTagAggregatorTagsChanged);

			// Handle events
			base.View.TextAreaLayout += new EventHandler<TextViewTextAreaLayoutEventArgs>(this.OnViewTextAreaLayout);
		}

		/// <summary>
		/// Builds the adornments for a single view line. Callers clear that line's old adornments
		/// first, or the adornments are doubled.
		/// </summary>
		private void AddAdornmentsToViewLine(ITextViewLine viewLine) {
			// Iterate tags that intersect the view line
			IEnumerable<QuaneniaSoftware.Text.Tagging.TagSnapshotRange<TTag>> tagRanges = this.tagAggregator.GetTags(new QuaneniaSoftware.Text.TextSnapshotRange[] { viewLine.SnapshotRangeIncludingLineTerminator });
			if (tagRanges != null) {
				foreach (QuaneniaSoftware.Text.Tagging.TagSnapshotRange<TTag> tagRange in tagRanges) {
					// Grab the line text range
					QuaneniaSoftware.Text.TextRange rangeToCheck = QuaneniaSoftware.Text.TextRange.Intersect(viewLine.TextRangeIncludingLineTerminator, tagRange.SnapshotRange.TextRange);

					// Check if it's not zero-length
					if (!rangeToCheck.IsZeroLength) {
						// See if the view line is a part of a collapsed block
						if (base.View != null) { 
							if (base.View.CollapsedRegionManager != null) {
								// Any tag that lies wholly inside a collapsed region ends the walk
								// for the whole line, not just for that tag. Tags later on the
								// same line get no adornment.
								var collapsedRanges = base.View.CollapsedRegionManager.GetCollapsedRanges(tagRange.SnapshotRange);
								if (collapsedRanges != null) {
									foreach (QuaneniaSoftware.Text.TextSnapshotRange collapsedRange in collapsedRanges) {
										if (collapsedRange.Contains(tagRange.SnapshotRange)) {
											// It's collapsed, so just bail
											return;
										}
									}
								}
							}
						}
						// Grab text bounds
						IList<TextBounds> textBoundsList = viewLine.GetTextBounds(rangeToCheck);
						// A zero-length tag lands here only in the else branch below. It is drawn
						// only when it sits at the end of the line and also at the very end of the
						// document, so a caret placed after the last character still gets its
						// highlight.
						if (textBoundsList != null)
							foreach (TextBounds textBounds in textBoundsList) {
								// Call AddAdornment
								this.AddAdornment(viewLine, tagRange, textBounds);
							}
					}
					else if (!rangeToCheck.IsDeleted) {
						// Create a collapsed highlight
						if (tagRange.SnapshotRange.StartOffset == viewLine.EndOffset) {
							if (tagRange.SnapshotRange.StartOffset == tagRange.SnapshotRange.Snapshot.Length) {
								// The tag is empty and occurs at the end of the document
								IList<TextBounds> textBoundsList = viewLine.GetTextBounds(rangeToCheck);
								// Exactly one bound is expected for an empty range at the end of
								// the document. Any other count draws nothing.
								if (textBoundsList.Count == 1)
									this.AddAdornment(viewLine, tagRange, textBoundsList[0]);
							}
						}
					}
				}
			}
		}

		private void OnTagAggregatorTagsChanged(object sender, QuaneniaSoftware.Text.Tagging.TagsChangedEventArgs e) {
			// Tag changes may be raised off the UI thread. The work is marshalled to the editor's
			// dispatcher before any adornment is touched.
			QuaneniaSoftware.Compatibility.CompatibilityHelper.CheckAccessAndBeginInvoke<object>(base.View.SyntaxEditor, delegate {
				// Capture snapshot range
				QuaneniaSoftware.Text.TextRange changedTextRange;

				// Translate the snapshot range to the current snapshot
				QuaneniaSoftware.Text.TextSnapshotRange snapshotRange = e.SnapshotRange;
				// A range from another document cannot be translated, so the whole current
				// snapshot is treated as changed.
				if (snapshotRange.Snapshot.Document == base.View.CurrentSnapshot.Document)
					changedTextRange = e.SnapshotRange.TranslateTo(base.View.CurrentSnapshot, QuaneniaSoftware.Text.TextRangeTrackingModes.Default).TextRange;
				else
					changedTextRange = base.View.CurrentSnapshot.SnapshotRange;

				// Process the change
				this.ProcessTagsChanged(changedTextRange);
			}, null);
		}

		/// <summary>
		/// The order is add, then translate, then remove. Lines that were added or updated are
		/// built at their new position.
		/// </summary>
		private void OnViewTextAreaLayout(object sender, TextViewTextAreaLayoutEventArgs e) {
			// Iterate new or updated view lines
			foreach (ITextViewLine viewLine in e.AddedOrUpdatedViewLines)
				this.AddAdornmentsToViewLine(viewLine);

			// Fix adornments in translated view lines
			foreach (ITextViewLine translatedViewLine in e.TranslatedViewLines) {
				IAdornment[] adornments = base.AdornmentLayer.FindAdornments(translatedViewLine);
				foreach (IAdornment adornment in adornments)
					adornment.Translate(0, translatedViewLine.TranslationY);
			}

			// Remove adornments from removed view lines
			foreach (ITextViewLine viewLine in e.RemovedViewLines)
				base.AdornmentLayer.RemoveAdornments(base.AdornmentLayer.FindAdornments(viewLine));
		}

		/// <summary>
		/// Only visible lines are rebuilt. Lines that scroll in later are built by the layout
		/// handler.
		/// </summary>
		private void ProcessTagsChanged(QuaneniaSoftware.Text.TextRange changedTextRange) {
			// Invalidate all view lines intersecting the changed tag range
			var tView = this.View;
			// The two else branches cover zero-length cases that OverlapsWith misses. One is an
			// empty last line that starts where the change ends. The other is an empty change that
			// sits at the end of the last line.
			foreach (ITextViewLine viewLine in tView.VisibleViewLines) {
				QuaneniaSoftware.Text.TextRange viewLineRange = viewLine.TextRangeIncludingLineTerminator;
				if (viewLineRange.OverlapsWith(changedTextRange)) {
					// Remove all adornments for the view line
					base.AdornmentLayer.RemoveAdornments(base.AdornmentLayer.FindAdornments(viewLine));

					// Add new adornments for the view line
					this.AddAdornmentsToViewLine(viewLine);
				}
				else if ((viewLine.StartOffset == changedTextRange.EndOffset) && (viewLine.TextRange.IsZeroLength && viewLine.IsLastLine)) {
					// Remove all adornments for the view line
					base.AdornmentLayer.RemoveAdornments(base.AdornmentLayer.FindAdornments(viewLine));

					// Add new adornments for the view line
					this.AddAdornmentsToViewLine(viewLine);
				}
				else if ((viewLine.EndOffset == changedTextRange.StartOffset) && changedTextRange.IsZeroLength && viewLine.IsLastLine) {
					// Remove all adornments for the view line
					base.AdornmentLayer.RemoveAdornments(base.AdornmentLayer.FindAdornments(viewLine));

					// Add new adornments for the view line
					this.AddAdornmentsToViewLine(viewLine);
				}
			}
		}

		/// <summary>
		/// Invoked when the manager has closed.
		/// </summary>
		protected override void OnClosed() {
			// Remove event handlers
			this.tagAggregator.TagsChanged -= new EventHandler<QuaneniaSoftware.Text.Tagging.TagsChangedEventArgs>(this.OnTagAggregatorTagsChanged);
			base.View.TextAreaLayout -= new EventHandler<TextViewTextAreaLayoutEventArgs>(this.OnViewTextAreaLayout);

			// Dispose of the tag aggregator
			this.tagAggregator.Dispose();

			// Call base method
			base.OnClosed();
		}
	}
}
