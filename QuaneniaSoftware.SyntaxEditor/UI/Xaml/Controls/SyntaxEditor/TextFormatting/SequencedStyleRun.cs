using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.Implementation;
using QuaneniaSoftware.UI.Xaml.Media;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting {
	/// <summary>
	/// Represents a style to be sequenced during text rendering.
	/// </summary>
	internal class SequencedStyleRun : ISequencedRun {

		/// <summary>
		/// Initializes a new instance of the <see cref="SequencedStyleRun"/> class.
		/// </summary>
		/// <param name="textRange">The <see cref="TextRange"/> of the run.</param>
		/// <param name="sourceTextRange">The <see cref="TextRange"/> of the source text the <see cref="SequencedStyleRun"/> is to be associated to.</param>
		/// <param name="style">The <see cref="IHighlightingStyle"/> to be applied to the text range.</param>
		/// <exception cref="System.ArgumentNullException">
		/// The <paramref name="style"/> is null.
		/// </exception>
		public SequencedStyleRun(TextRange textRange, TextRange sourceTextRange, IHighlightingStyle style) {
			// Style is required because combining, merging, HasBackground and HasBorder all
			// dereference it.
			if (style == null) throw new ArgumentNullException("style");

			this.TextRange = textRange;
			this.SourceTextRange = sourceTextRange;
			this.Style = style;
		}

		/// <summary>
		/// Determines whether this instance can be combined with the specified <see cref="ISequencedRun"/> merely if they're adjacent and have equal backgrounds or borders.
		/// </summary>
		/// <param name="otherSequencedRun">The other <see cref="ISequencedRun"/> instance.</param>
		/// <returns>
		/// <c>True</c> if this instance can be combined with the specified <see cref="ISequencedRun"/> merely if they're adjacent and have equal backgrounds or borders.
		/// </returns>
		public bool CanCombineByBackgroundAndBorder(ISequencedRun otherSequencedRun) {
			// Get the other run's style
			IHighlightingStyle otherStyle = otherSequencedRun.Style;
			// Spacer and collapsed runs have no style and so never combine here.
			if (otherStyle == null) return false;

			// Check the border
			if ((this.HasBorder) || (otherSequencedRun.HasBorder)) {
				// Bordered runs combine only with the same border style, the identical brush
				// instance and the same source range; with matching borders, backgrounds are
				// checked below unless neither run has one.
				if ((this.Style.BorderStyle == otherStyle.BorderStyle) && object.ReferenceEquals(this.Style.BorderBrush, otherStyle.BorderBrush) && (this.SourceTextRange == otherSequencedRun.SourceTextRange)) {
					if ((!this.HasBackground) && (!otherSequencedRun.HasBackground))
						return true;
				}
				else return false;
			}

			// Check the background
			if ((this.Style.Background != null) && (otherStyle.Background != null) && (this.Style.Background.Equals(otherStyle.Background))) {
				// Equal backgrounds are not enough; this run must end exactly where the other
				// starts.
				if (this.TextRange.EndOffset == otherSequencedRun.TextRange.StartOffset) {
					bool? background1 = this.Style.BackgroundSpansVirtualSpace;
					bool? background2 = otherStyle.BackgroundSpansVirtualSpace;
					// Null counts as its own state, so both the value and HasValue must match.
					// Example: null against false gives false.
					return ((background1.GetValueOrDefault() == background2.GetValueOrDefault()) && (background1.HasValue == background2.HasValue));
				}
			}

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
			// Styles are compared by reference, so equal but distinct style objects stay as
			// separate runs. Only a directly following run is absorbed, and that run itself is
			// left unchanged.
			if (object.ReferenceEquals(this.Style, otherSequencedRun.Style)) {
				if (this.TextRange.EndOffset == otherSequencedRun.TextRange.StartOffset) {
					this.TextRange = new TextRange(this.TextRange.StartOffset, otherSequencedRun.TextRange.EndOffset);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Gets whether this run has a background.
		/// </summary>
		public bool HasBackground {
			get { return (this.Style.Background != null); }
		}

		/// <summary>
		/// Gets whether this run has a border.
		/// </summary>
		public bool HasBorder {
			get {
				// Default counts as no border, just like None.
				switch (this.Style.BorderStyle) {
					case HighlightingStyleLineStyle.None:
					case HighlightingStyleLineStyle.Default:
						return false;
					default:
						return true;
				}
			}
		}

		/// <summary>
		/// Gets the intra-text spacer tag range.
		/// </summary>
		public TagSnapshotRange<IIntraTextSpacerTag> IntraTextSpacerTagRange {
			get { return null; }
		}

		/// <summary>
		/// Gets whether the range is collapsed.
		/// </summary>
		public bool IsCollapsed {
			get { return false; }
		}

		/// <summary>
		/// Merges the specified style above or below the internal style.
		/// </summary>
		/// <param name="style">The style.</param>
		/// <param name="mergeAbove">True to merge the specified value above the existing value; otherwise, false.</param>
		public void Merge(IHighlightingStyle style, bool mergeAbove) {
			// The first argument to Merge is the upper style, so merging above puts the new style
			// first and merging below keeps the current one on top.
			if (mergeAbove)
				this.Style = HighlightingStyle.Merge(style, this.Style);
			else
				this.Style = HighlightingStyle.Merge(this.Style, style);
		}

		/// <summary>
		/// Gets the <see cref="TextRange"/> of the source text the <see cref="SequencedStyleRun"/> is to be associated to.
		/// </summary>
		public TextRange SourceTextRange { get; set; }

		/// <summary>
		/// Splits this sequenced run at the specified offset.
		/// </summary>
		/// <param name="offset">The offset.</param>
		public ISequencedRun Split(int offset) {
			// The tail keeps the same source range and style while this run shrinks to the head.
			// Example: splitting 10-20 at 14 leaves 10-14 here and returns 14-20.
			ISequencedRun result = new SequencedStyleRun(new TextRange(offset, this.TextRange.EndOffset), this.SourceTextRange, this.Style);
			this.TextRange = new TextRange(this.TextRange.StartOffset, offset);
			return result;
		}

		/// <summary>
		/// Gets the <see cref="IHighlightingStyle"/> to be applied to the text range.
		/// </summary>
		public IHighlightingStyle Style { get; private set; }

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
			return "SequencedStyleRun[" + this.TextRange + ", Style=" + this.Style + "]";
		}
	}
}
