using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {

	/// <summary>
	/// Provides helper methods for the edit actions of a view.
	/// </summary>
	internal static class Helper {

		/// <summary>
		/// Returns the nearest offset to the one given that is visible in the view, skipping over a collapsed region.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to examine.</param>
		/// <param name="snapshotOffset">The offset to examine.</param>
		/// <param name="moveToStart">Whether an offset in a collapsed region moves to the region's start; otherwise, it moves to the region's end.</param>
		/// <returns>The offset, translated to the view's current snapshot, moved out of any collapsed region.</returns>
		public static int GetVisibleOffset(IEditorView view, TextSnapshotOffset snapshotOffset, bool moveToStart) {
			int offset = snapshotOffset.Offset;
			ICollapsedRegionManager collapsedRegionManager = view.CollapsedRegionManager;
			if (collapsedRegionManager != null) {
				TextSnapshotRange collapsedRange = collapsedRegionManager.GetCollapsedRange(snapshotOffset);
				if (!collapsedRange.IsDeleted) {
					TextRange textRange = collapsedRange.TranslateTo(view.CurrentSnapshot, TextRangeTrackingModes.Default).TextRange;
					if ((offset > textRange.StartOffset) || ((!moveToStart) && (offset == textRange.StartOffset)))
						offset = (moveToStart ? textRange.StartOffset : textRange.EndOffset);
				}
			}
			return offset;
		}
	}
}
