using System;
using QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	/// <summary>
	/// Represents an observable collection that reports each item added and each item about to be
	/// removed, so an owner can attach to and detach from its items.
	/// </summary>
	/// <typeparam name="T">The type of the items.</typeparam>
	public class DeferrableObservableItemCollection<T> : DeferrableObservableCollection<T> {

		/// <summary>
		/// Occurs after an item is added.
		/// </summary>
		internal event EventHandler<ItemChangedEventArgs<T>> ItemAdded;

		/// <summary>
		/// Occurs before an item is removed.
		/// </summary>
		internal event EventHandler<ItemChangedEventArgs<T>> ItemRemoving;

		private void OnItemAdded(T item, int index) {
			var handler = this.ItemAdded;
			if (handler != null)
				handler(this, new ItemChangedEventArgs<T>(item, index));
		}

		private void OnItemRemoving(T item, int index) {
			var handler = this.ItemRemoving;
			if (handler != null)
				handler(this, new ItemChangedEventArgs<T>(item, index));
		}

		/// <summary>
		/// Removes all items, reporting each one first.
		/// </summary>
		protected override void ClearItems() {
			for (int index = this.Count - 1; index >= 0; index--)
				this.OnItemRemoving(this[index], index);
			base.ClearItems();
		}

		/// <summary>
		/// Inserts an item and reports it.
		/// </summary>
		protected override void InsertItem(int index, T item) {
			base.InsertItem(index, item);
			this.OnItemAdded(item, index);
		}

		/// <summary>
		/// Reports an item, then removes it.
		/// </summary>
		protected override void RemoveItem(int index) {
			this.OnItemRemoving(this[index], index);
			base.RemoveItem(index);
		}

		/// <summary>
		/// Replaces an item, reporting the removal of the old one and the addition of the new one.
		/// </summary>
		protected override void SetItem(int index, T item) {
			this.OnItemRemoving(this[index], index);
			base.SetItem(index, item);
			this.OnItemAdded(item, index);
		}
	}

	/// <summary>
	/// Represents the ranges of an axis.
	/// </summary>
	public class XYRangeCollection : DeferrableObservableItemCollection<XYRange> {
	}

	/// <summary>
	/// Represents the series of an <see cref="XYChart"/>.
	/// </summary>
	public class XYSeriesCollection : DeferrableObservableItemCollection<XYSeriesBase> {
	}

	/// <summary>
	/// Represents the X or Y axes of an <see cref="XYChart"/>.
	/// </summary>
	public class XYAxisCollection : DeferrableObservableItemCollection<XYAxisBase> {
	}
}
