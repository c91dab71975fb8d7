using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting {
	/// <summary>
	/// Represents an intra-text spacer to be sequenced during text rendering.
	/// </summary>
	internal class SequencedSpacerRun : ISequencedRun {

		/// <summary>
		/// Initializes a new instance of the <see cref="SequencedSpacerRun"/> class.
		/// </summary>
		/// <param name="offset">The offset.</param>
		/// <param name="tagRange">The associated tag range.</param>
		public SequencedSpacerRun(int offset, TagSnapshotRange<IIntraTextSpacerTag> tagRange) {
			// A spacer covers no source text, so its range is zero-length; the line source still
			// emits one reserved-space character for it, growing the delta by one.
			this.TextRange = new TextRange(offset);
			// The tag supplies the size and baseline of the reserved space.
			this.IntraTextSpacerTagRange = tagRange;
		}

		/// <summary>
		/// Determines whether this instance can be combined with the specified <see cref="ISequencedRun"/> merely if they're adjacent and have equal backgrounds or borders.
		/// </summary>
		/// <param name="otherSequencedRun">The other <see cref="ISequencedRun"/> instance.</param>
		/// <returns>
		/// <c>True</c> if this instance can be combined with the specified <see cref="ISequencedRun"/> merely if they're adjacent and have equal backgrounds or borders.
		/// </returns>
		public bool CanCombineByBackgroundAndBorder(ISequencedRun otherSequencedRun) {
			// Spacers never combine, so each keeps its own reserved-space entry.
			return false;
		}

		/// <summary>
		/// Combines this sequenced run with another one, if they're adjacent.
		/// </summary>
		/// <param name="otherSequencedRun">The other <see cref="ISequencedRun"/> instance.</param>
		/// <returns>
		/// <c>True</c> if the runs were combined; otherwise, <c>false</c>.
		/// </returns>
		public bool CombineIfAdjacent(ISequencedRun otherSequencedRun) {
			// Never merged, even when adjacent, because each spacer maps to exactly one rendered
			// character.
			return false;
		}

		/// <summary>
		/// Gets whether this run has a background.
		/// </summary>
		public bool HasBackground {
			get { return false; }
		}

		/// <summary>
		/// Gets whether this run has a border.
		/// </summary>
		public bool HasBorder {
			get { return false; }
		}

		/// <summary>
		/// Gets the intra-text spacer tag range.
		/// </summary>
		public TagSnapshotRange<IIntraTextSpacerTag> IntraTextSpacerTagRange {
			get;
			private set;
		}

		/// <summary>
		/// Gets whether the range is collapsed.
		/// </summary>
		public bool IsCollapsed {
			// False, yet the attached tag range still sends this run down the reserved-space path
			// in the line source.
			get { return false; }
		}

		/// <summary>
		/// Merges the specified style above or below the internal style.
		/// </summary>
		/// <param name="style">The style.</param>
		/// <param name="mergeAbove">True to merge the specified value above the existing value; otherwise, false.</param>
		/// <exception cref="System.NotImplementedException"/>
		public void Merge(IHighlightingStyle style, bool mergeAbove) {
			throw new NotImplementedException();
		}

		/// <summary>
		/// Gets the <see cref="SourceTextRange"/> the <see cref="SequencedStyleRun"/> is to be associated to.
		/// </summary>
		/// <value>
		/// The source text range.
		/// </value>
		public TextRange SourceTextRange {
			// Reports the deleted range and ignores assignments, because a spacer is not tied to
			// source text.
			get { return TextRange.Deleted; }
			set { }
		}

		/// <summary>
		/// Splits this sequenced run at the specified offset.
		/// </summary>
		/// <param name="offset">The offset.</param>
		/// <exception cref="System.NotImplementedException"/>
		public ISequencedRun Split(int offset) {
			throw new NotImplementedException();
		}

		/// <summary>
		/// Gets the <see cref="IHighlightingStyle"/> to be applied to the text range.
		/// </summary>
		public IHighlightingStyle Style {
			// A null style keeps style runs from combining with this run by background or border.
			get { return null; }
		}

		/// <summary>
		/// Gets the <see cref="TextRange"/> of the run.
		/// </summary>
		public TextRange TextRange { get; set; }

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents this instance.
		/// </returns>
		public override string ToString() {
			return "SequencedSpacerRun[" + this.TextRange + "]";
		}
	}
}
