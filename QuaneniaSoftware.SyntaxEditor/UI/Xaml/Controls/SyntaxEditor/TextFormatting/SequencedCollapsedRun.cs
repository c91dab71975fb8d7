using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting {
	/// <summary>
	/// Represents a collapsed run to be sequenced during text rendering.
	/// </summary>
	internal class SequencedCollapsedRun : ISequencedRun {

		/// <summary>
		/// Initializes a new instance of the <see cref="SequencedCollapsedRun"/> class.
		/// </summary>
		/// <param name="textRange">The <see cref="TextRange"/> of the run.</param>
		/// <param name="tagRange">The associated tag range.</param>
		public SequencedCollapsedRun(TextRange textRange, TagSnapshotRange<IIntraTextSpacerTag> tagRange) {
			// The range covers the hidden source text, and the line source uses its length as the
			// character count of the control char it records.
			this.TextRange = textRange;
			// May be null for a plain collapse, in which case the line source reserves a zero-size
			// space instead of the tag's size.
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
			// A collapsed run never joins a neighbor, so each one keeps its own control char
			// entry.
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
			// Never merged, even when adjacent, because the whole range must map to a single
			// reserved-space character.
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
			// True sends this run down the reserved-space path in the line source even when no
			// spacer tag is attached.
			get { return true; }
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
			// Reports the deleted range and ignores assignments, because a collapsed run is not
			// tied to a source text range.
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
			// A null style makes a style run's CanCombineByBackgroundAndBorder return false
			// against this run.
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
			return "SequencedCollapsedRun[" + TextRange + "]";
		}
	}
}
