using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides the collapsed regions of a view.
	/// </summary>
	public interface ICollapsedRegionManager {

		/// <summary>
		/// Returns the collapsed range that contains an offset.
		/// </summary>
		/// <param name="snapshotOffset">The offset.</param>
		/// <returns>The collapsed range, or <see cref="TextSnapshotRange.Deleted"/> when the offset is not collapsed.</returns>
		TextSnapshotRange GetCollapsedRange(TextSnapshotOffset snapshotOffset);

		/// <summary>
		/// Returns the collapsed ranges that overlap a range.
		/// </summary>
		/// <param name="snapshotRange">The range.</param>
		/// <returns>The collapsed ranges.</returns>
		NormalizedTextSnapshotRangeCollection GetCollapsedRanges(TextSnapshotRange snapshotRange);

	}

}
