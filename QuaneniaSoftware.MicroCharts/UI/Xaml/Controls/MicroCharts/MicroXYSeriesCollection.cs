using QuaneniaSoftware.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {
	/// <summary>
	/// Represents a grouping of <see cref="MicroXYSeriesBase"/> objects.
	/// </summary>
	public class MicroXYSeriesCollection : DeferrableObservableCollection<MicroXYSeriesBase> {

		private MicroXYChart chart;

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroXYSeriesCollection"/> class.
		/// </summary>
		/// <param name="chart">The chart that owns this collection.</param>
		public MicroXYSeriesCollection(MicroXYChart chart) {
			this.chart = chart;
		}

		/// <summary>
		/// Attaches the specified item.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <param name="index">The index.</param>
		private void Attach(MicroXYSeriesBase item, int index) {
			if (item == null)
				return;
			item.Chart = this.chart;
			// The index is the insert position at insert time only. Inserting or removing earlier
			// items does not renumber later ones, so it can drift from the actual position.
			item.Index = index;
			if (this.chart != null) {
				Grid logicalGrid = this.chart.LogicalGrid;
				// As with ranges, a series added before the chart has a grid is linked to the
				// chart but not placed in the grid.
				if (logicalGrid != null)
					logicalGrid.Children.Add(item);
			}
		}

		/// <summary>
		/// Detaches the specified item.
		/// </summary>
		/// <param name="item">The item.</param>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		private void Detach(MicroXYSeriesBase item) {
			if (item == null)
				return;
			item.Chart = null;
			// An index of -1 marks a series that belongs to no collection.
			item.Index = -1;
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
			// Detaching happens before the base clear so each series can still be reached while
			// its chart, index and grid parent are reset.
			foreach(MicroXYSeriesBase item in this)
				this.Detach(item);
			base.ClearItems();
		}

		/// <summary>
		/// Inserts an item at the specified index.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="item">The item.</param>
		protected override void InsertItem(int index, MicroXYSeriesBase item) {
			base.InsertItem(index, item);
			this.Attach(item, index);
		}

		/// <summary>
		/// Removes the item at the specified index.
		/// </summary>
		/// <param name="index">The index.</param>
		protected override void RemoveItem(int index) {
			// The series is fetched before the base removal shifts the items down.
			this.Detach(this[index]);
			base.RemoveItem(index);
		}

		/// <summary>
		/// Sets the item at the specified index.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="item">The item.</param>
		protected override void SetItem(int index, MicroXYSeriesBase item) {
			// The replaced series is unlinked and its index reset before the new one takes over
			// the same index.
			this.Detach(this[index]);
			base.SetItem(index, item);
			this.Attach(item, index);
		}

	}

}
