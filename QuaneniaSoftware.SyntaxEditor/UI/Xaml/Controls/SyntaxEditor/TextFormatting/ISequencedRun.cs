using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting {

	/// <summary>
	/// Represents a contiguous sequence of logical textual elements with a common style that prepares and renders multi-lined pieces of source text.
	/// </summary>
	internal interface ISequencedRun : ITextRangeProvider {

		/// <summary>
		/// Determines whether the specified sequenced run can be combined with this run because the background or border properties are a match.
		/// </summary>
		/// <param name="otherSequencedRun">The sequenced run to check.</param>
		/// <returns>
		/// <c>true</c> if the specified sequenced run can be combined with this one because the background or border properties are a match; otherwise, <c>false</c>.
		/// </returns>
		bool CanCombineByBackgroundAndBorder(ISequencedRun otherSequencedRun);

		/// <summary>
		/// Combines the specified sequenced run information into this one if it is adjacent.
		/// </summary>
		/// <param name="otherSequencedRun">The sequenced run to combine.</param>
		/// <returns>
		/// <c>true</c> if the sequenced run was combined; otherwise, <c>false</c>.
		/// </returns>
		bool CombineIfAdjacent(ISequencedRun otherSequencedRun);

		/// <summary>
		/// Gets a value indicating whether the run has a colored background.
		/// </summary>
		/// <value><c>true</c> if the run has a colored background; otherwise, <c>false</c>.</value>
		bool HasBackground { get; }

		/// <summary>
		/// Gets a value indicating whether the run has a border.
		/// </summary>
		/// <value><c>true</c> if the run has a border; otherwise, <c>false</c>.</value>
		bool HasBorder { get; }

		/// <summary>
		/// Gets the intra-text spacer tag range around this run.
		/// </summary>
		/// <value>
		/// The intra-text span tag for this run.
		/// </value>
		TagSnapshotRange<IIntraTextSpacerTag> IntraTextSpacerTagRange { get; }

		/// <summary>
		/// Gets a value indicating whether the run was collapsed as a result of outlining or missing text (i.e. ellipsis) and the associated source text length is greater than zero.
		/// </summary>
		/// <value><c>true</c> if the run was collapsed; otherwise, <c>false</c>.</value>
		bool IsCollapsed { get; }

		/// <summary>
		/// Merges the <see cref="IHighlightingStyle"/> with the style defined for this run.
		/// </summary>
		/// <param name="style">The style to merge.</param>
		/// <param name="mergeAbove">Specifies whether the style should augment the style for this run.</param>
		void Merge(IHighlightingStyle style, bool mergeAbove);

		/// <summary>
		/// Gets or sets the range of source text represented by this run.
		/// </summary>
		/// <value>The range of source text represented by this run.</value>
		TextRange SourceTextRange { get; set; }

		/// <summary>
		/// Gets or sets the range of text in the view represented by this run; runs are widened when they are combined.
		/// </summary>
		/// <value>The range of text in the view represented by this run.</value>
		new TextRange TextRange { get; set; }

		/// <summary>
		/// Splits this run into two distinct runs.
		/// </summary>
		/// <param name="offset">The zero-based offset at which to split.</param>
		/// <returns>A new <see cref="ISequencedRun"/> instance.</returns>
		ISequencedRun Split(int offset);

		/// <summary>
		/// Gets the style for the sequenced run.
		/// </summary>
		/// <value>The style for the sequenced run.</value>
		IHighlightingStyle Style { get; }

	}

}
