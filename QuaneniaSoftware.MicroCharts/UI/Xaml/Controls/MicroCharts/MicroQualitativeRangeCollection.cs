using QuaneniaSoftware.UI.Xaml;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {
	/// <summary>
	/// Represents a grouping of <see cref="MicroQualitativeRange"/> objects.
	/// </summary>
	public class MicroQualitativeRangeCollection : DeferrableObservableCollection<MicroQualitativeRange> {

		private MicroBulletGraph chart;

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroQualitativeRangeCollection"/> class.
		/// </summary>
		/// <param name="chart">The chart that owns this collection.</param>
		public MicroQualitativeRangeCollection(MicroBulletGraph chart) {
			this.chart = chart;
		}

		/// <summary>
		/// Attaches the specified item.
		/// </summary>
		/// <param name="item">The item.</param>
		private void Attach(MicroQualitativeRange item) {
			if (item == null)
				return;
			// The owner is set before the range joins the grid, so it already has its chart when
			// it enters the visual tree.
			item.Chart = this.chart;
			if (this.chart != null) {
				Grid logicalGrid = this.chart.LogicalGrid;
				// The grid may not exist yet, for example before the template is applied. In that
				// case the range keeps its chart link but is not parented.
				if (logicalGrid != null)
					logicalGrid.Children.Add(item);
			}
		}

		/// <summary>
		/// Detaches the specified item.
		/// </summary>
		/// <param name="item">The item.</param>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		private void Detach(MicroQualitativeRange item) {
			if (item == null)
				return;
			item.Chart = null;
			if (this.chart != null) {
				Grid logicalGrid = this.chart.LogicalGrid;
				if (logicalGrid != null)
					logicalGrid.Children.Remove(item);
			}
		}

		/// <summary>
		/// Clears the items.
		/// </summary>
		protected override void ClearItems() {
			// Items are detached before the base clear removes them, while they can still be
			// enumerated.
			foreach(MicroQualitativeRange item in this)
				this.Detach(item);
			base.ClearItems();
		}

		/// <summary>
		/// Inserts an item at the specified index.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="item">The item.</param>
		protected override void InsertItem(int index, MicroQualitativeRange item) {
			base.InsertItem(index, item);
			this.Attach(item);
		}

		/// <summary>
		/// Removes the item at the specified index.
		/// </summary>
		/// <param name="index">The index.</param>
		protected override void RemoveItem(int index) {
			// The item is read before removal, because afterwards the index would refer to the
			// next item.
			this.Detach(this[index]);
			base.RemoveItem(index);
		}

		/// <summary>
		/// Sets the item at the specified index.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="item">The item.</param>
		protected override void SetItem(int index, MicroQualitativeRange item) {
			// The old item is fully unlinked before the new one is stored and linked at the same
			// slot.
			this.Detach(this[index]);
			base.SetItem(index, item);
			this.Attach(item);
		}

	}

}
