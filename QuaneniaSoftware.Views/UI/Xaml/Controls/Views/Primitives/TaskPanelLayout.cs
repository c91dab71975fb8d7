using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Controls.Views.Primitives
{
	/// <summary>
	/// Provides the stacking arithmetic shared by <see cref="TaskCardPanel"/> and <see cref="TaskColumnPanel"/>.
	/// </summary>
	/// <remarks>
	/// Extents and offsets are measured along the panel's orientation axis: heights for a vertical panel,
	/// widths for a horizontal one.
	/// </remarks>
	internal static class TaskPanelLayout
	{
		/// <summary>
		/// Returns the offset of each item when the items are stacked one after another.
		/// </summary>
		/// <param name="extents">The extent of each item, in display order.</param>
		/// <param name="spacing">The distance kept between two neighbouring items.</param>
		/// <returns>The offset of the near edge of each item.</returns>
		public static double[] GetOffsets(IList<double> extents, double spacing)
		{
			if (extents == null)
				throw new ArgumentNullException(nameof(extents));

			var offsets = new double[extents.Count];
			var offset = 0d;
			for (var i = 0; i < extents.Count; i++)
			{
				offsets[i] = offset;
				offset += extents[i] + spacing;
			}
			return offsets;
		}

		/// <summary>
		/// Returns the extent taken by the stacked items, spacing included.
		/// </summary>
		/// <param name="extents">The extent of each item.</param>
		/// <param name="spacing">The distance kept between two neighbouring items.</param>
		/// <returns>The total extent; <c>0</c> when there is no item.</returns>
		public static double GetTotalExtent(IList<double> extents, double spacing)
		{
			if (extents == null)
				throw new ArgumentNullException(nameof(extents));

			var total = 0d;
			for (var i = 0; i < extents.Count; i++)
				total += extents[i];
			// Spacing lies only between items, not before the first or after the last one.
			if (extents.Count > 1)
				total += spacing * (extents.Count - 1);
			return total;
		}

		/// <summary>
		/// Returns the index at which a dragged item is dropped among the other items.
		/// </summary>
		/// <param name="extents">The extent of each of the other items (the dragged item excluded), in display order.</param>
		/// <param name="spacing">The distance kept between two neighbouring items.</param>
		/// <param name="dragOffset">The offset of the near edge of the dragged item.</param>
		/// <returns>The number of items that stay before the dropped item, from <c>0</c> to the item count.</returns>
		public static int GetDropIndex(IList<double> extents, double spacing, double dragOffset)
		{
			var offsets = GetOffsets(extents, spacing);

			// The dragged item goes before the first item whose centre, at its place without the drop gap,
			// lies beyond the dragged item's near edge. The near edge is kept within the panel from 0, so
			// the first index is reached whatever the extents, and an item that has not moved stays at its
			// index. The places without the gap are used so that opening the gap does not move the
			// boundaries, which keeps the index from flipping back and forth.
			for (var i = 0; i < offsets.Length; i++)
			{
				if (dragOffset < offsets[i] + extents[i] / 2)
					return i;
			}
			return offsets.Length;
		}
	}
}
