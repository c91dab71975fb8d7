/*
 * Places adornments over intra-text spacer regions on view lines, driven only by the view's
 * text-area layout event. The constructor subscribes to TextAreaLayout, and each layout pass
 * removes adornments for removed lines, shifts adornments on translated lines vertically, then
 * asks the subclass to add adornments for added or updated lines through AddAdornment. Adornments
 * are found by each spacer tag's Key, which links a tag to its adornments across passes. OnClosed
 * detaches the handler before the base closes.
 */
using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments.Implementation {
	public abstract class IntraTextAdornmentManagerBase<TView, TTag> : AdornmentManagerBase<TView> where TView : ITextView where TTag : QuaneniaSoftware.Text.Tagging.IIntraTextSpacerTag {

		protected abstract void AddAdornment(ITextViewLine viewLine, QuaneniaSoftware.Text.Tagging.TagSnapshotRange<TTag> tagRange, TextBounds bounds);

		protected IntraTextAdornmentManagerBase(TView view, AdornmentLayerDefinition layerDefinition) : this(view, layerDefinition, true) { }

		protected IntraTextAdornmentManagerBase(TView view, AdornmentLayerDefinition layerDefinition, bool isForLanguage) : base(view, layerDefinition, isForLanguage) {
			// Handle events
			base.View.TextAreaLayout += new EventHandler<TextViewTextAreaLayoutEventArgs>(this.OnViewTextAreaLayout);
		}

		/// <summary>
		/// Steps run in a set order: removal, then translation, then addition, so newly added
		/// adornments are not shifted again by TranslationY.
		/// </summary>
		private void OnViewTextAreaLayout(object sender, TextViewTextAreaLayoutEventArgs e) {
			// Remove adornments for removed view lines
			foreach (ITextViewLine viewLine in e.RemovedViewLines) {
				foreach (QuaneniaSoftware.Text.Tagging.TagSnapshotRange<TTag> tagRange in viewLine.GetIntraTextSpacerTags<TTag>()) {
					// Tags without a Key are skipped, since FindAdornments needs the key to locate
					// the adornments to remove.
					if ((tagRange.Tag != null) && (tagRange.Tag.Key != null))
						base.AdornmentLayer.RemoveAdornments(base.AdornmentLayer.FindAdornments(tagRange.Tag.Key));
				}
			}

			// Fix adornments in translated view lines
			foreach (ITextViewLine translatedViewLine in e.TranslatedViewLines) {
				foreach (QuaneniaSoftware.Text.Tagging.TagSnapshotRange<TTag> tagRange in translatedViewLine.GetIntraTextSpacerTags<TTag>()) {
					if ((tagRange.Tag != null) && (tagRange.Tag.Key != null)) {
						IAdornment[] adornments = base.AdornmentLayer.FindAdornments(tagRange.Tag.Key);
						foreach (IAdornment adornment in adornments)
							adornment.Translate(0, translatedViewLine.TranslationY);
					}
				}
			}

			// Add adornments for new or updated view lines
			foreach (ITextViewLine viewLine in e.AddedOrUpdatedViewLines) {
				foreach (QuaneniaSoftware.Text.Tagging.TagSnapshotRange<TTag> tagRange in viewLine.GetIntraTextSpacerTags<TTag>()) {
					if ((tagRange.Tag != null) && (tagRange.Tag.Key != null)) {
						// The bounds come from the view line's spacer for this key; empty bounds
						// mean there is no spacer area to draw over, so AddAdornment is not
						// called.
						TextBounds tagRangeIntervalBounds = viewLine.GetIntraTextSpacerBounds(tagRange.Tag.Key);
						if (!tagRangeIntervalBounds.IsEmpty)
							this.AddAdornment(viewLine, tagRange, tagRangeIntervalBounds);
					}
				}
			}
		}

		/// <summary>
		/// Invoked when the manager has closed.
		/// </summary>
		protected override void OnClosed() {
			// Remove event handlers
			base.View.TextAreaLayout -= new EventHandler<TextViewTextAreaLayoutEventArgs>(this.OnViewTextAreaLayout);

			// Call base method
			base.OnClosed();
		}
	}
}
