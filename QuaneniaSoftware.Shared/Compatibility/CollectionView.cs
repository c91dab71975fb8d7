using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml.Data;

namespace QuaneniaSoftware.Compatibility {

	/// <summary>
	/// Provides a filtered, read-only view over a collection, with a current item, in the manner of the desktop framework's collection view.
	/// </summary>
	/// <remarks>
	/// The view follows a source that raises <see cref="INotifyCollectionChanged.CollectionChanged"/>; otherwise <see cref="Refresh"/> brings it up to date.
	/// </remarks>
	public class CollectionView : ICollectionView {

		private int currentPosition = -1;
		private Predicate<object> filter;
		private List<object> items = new List<object>();
		private IEnumerable source;

		/// <summary>
		/// Occurs after the current item has changed.
		/// </summary>
		public event EventHandler<object> CurrentChanged;

		/// <summary>
		/// Occurs before the current item changes.
		/// </summary>
		public event CurrentChangingEventHandler CurrentChanging;

		/// <summary>
		/// Occurs after the items of the view have changed.
		/// </summary>
		public event VectorChangedEventHandler<object> VectorChanged;

		/// <summary>
		/// Initializes a new instance of the <see cref="CollectionView"/> class.
		/// </summary>
		/// <param name="source">The collection the view is over.</param>
		public CollectionView(IEnumerable source) {
			if (source == null)
				throw new ArgumentNullException("source");

			this.source = source;
			INotifyCollectionChanged notifyingSource = source as INotifyCollectionChanged;
			if (notifyingSource != null)
				notifyingSource.CollectionChanged += (sender, e) => this.Refresh();
			this.Refresh();
		}

		/// <summary>
		/// Gets whether the view can filter its items, which it can.
		/// </summary>
		public bool CanFilter {
			get {
				return true;
			}
		}

		/// <summary>
		/// Gets the groups of the view, which has none.
		/// </summary>
		public IObservableVector<object> CollectionGroups {
			get {
				return null;
			}
		}

		/// <summary>
		/// Gets the number of items that pass the filter.
		/// </summary>
		public int Count {
			get {
				return this.items.Count;
			}
		}

		/// <summary>
		/// Gets the current item.
		/// </summary>
		public object CurrentItem {
			get {
				return ((this.currentPosition >= 0) && (this.currentPosition < this.items.Count) ? this.items[this.currentPosition] : null);
			}
		}

		/// <summary>
		/// Gets the index of the current item.
		/// </summary>
		public int CurrentPosition {
			get {
				return this.currentPosition;
			}
		}

		/// <summary>
		/// Gets or sets the test an item must pass to be in the view; <see langword="null"/> lets every item in.
		/// </summary>
		public Predicate<object> Filter {
			get {
				return this.filter;
			}
			set {
				this.filter = value;
				this.Refresh();
			}
		}

		/// <summary>
		/// Gets whether more items can be loaded, which they cannot.
		/// </summary>
		public bool HasMoreItems {
			get {
				return false;
			}
		}

		/// <summary>
		/// Gets whether the current position is after the last item.
		/// </summary>
		public bool IsCurrentAfterLast {
			get {
				return (this.currentPosition >= this.items.Count);
			}
		}

		/// <summary>
		/// Gets whether the current position is before the first item.
		/// </summary>
		public bool IsCurrentBeforeFirst {
			get {
				return (this.currentPosition < 0);
			}
		}

		/// <summary>
		/// Gets whether the view is read-only, which it is.
		/// </summary>
		public bool IsReadOnly {
			get {
				return true;
			}
		}

		/// <summary>
		/// Gets the item at an index of the view.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <returns>The item.</returns>
		public object this[int index] {
			get {
				return this.items[index];
			}
			set {
				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Returns whether the view holds an item.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <returns><c>true</c> if the view holds the item; otherwise, <c>false</c>.</returns>
		public bool Contains(object item) {
			return this.items.Contains(item);
		}

		/// <summary>
		/// Copies the items of the view to an array.
		/// </summary>
		/// <param name="array">The array.</param>
		/// <param name="arrayIndex">The index of the array to copy to.</param>
		public void CopyTo(object[] array, int arrayIndex) {
			this.items.CopyTo(array, arrayIndex);
		}

		/// <summary>
		/// Returns an enumerator over the items of the view.
		/// </summary>
		/// <returns>The enumerator.</returns>
		public IEnumerator<object> GetEnumerator() {
			return this.items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return this.items.GetEnumerator();
		}

		/// <summary>
		/// Returns the index of an item in the view.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <returns>The index, or -1 if the view does not hold the item.</returns>
		public int IndexOf(object item) {
			return this.items.IndexOf(item);
		}

		/// <summary>
		/// Loads more items, which the view never has.
		/// </summary>
		/// <param name="count">The number of items to load.</param>
		/// <returns>Nothing; the operation is not supported.</returns>
		public IAsyncOperation<LoadMoreItemsResult> LoadMoreItemsAsync(uint count) {
			throw new NotSupportedException();
		}

		/// <summary>
		/// Makes an item the current item.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <returns><c>true</c> if the item is in the view and became current; otherwise, <c>false</c>.</returns>
		public bool MoveCurrentTo(object item) {
			return this.MoveCurrentToPosition(this.items.IndexOf(item));
		}

		/// <summary>
		/// Makes the first item the current item.
		/// </summary>
		/// <returns><c>true</c> if there is a current item; otherwise, <c>false</c>.</returns>
		public bool MoveCurrentToFirst() {
			return this.MoveCurrentToPosition(0);
		}

		/// <summary>
		/// Makes the last item the current item.
		/// </summary>
		/// <returns><c>true</c> if there is a current item; otherwise, <c>false</c>.</returns>
		public bool MoveCurrentToLast() {
			return this.MoveCurrentToPosition(this.items.Count - 1);
		}

		/// <summary>
		/// Makes the next item the current item.
		/// </summary>
		/// <returns><c>true</c> if there is a current item; otherwise, <c>false</c>.</returns>
		public bool MoveCurrentToNext() {
			return this.MoveCurrentToPosition(Math.Min(this.currentPosition + 1, this.items.Count));
		}

		/// <summary>
		/// Makes the item at an index the current item.
		/// </summary>
		/// <param name="index">The index; -1 or the item count move before the first or after the last item.</param>
		/// <returns><c>true</c> if there is a current item; otherwise, <c>false</c>.</returns>
		public bool MoveCurrentToPosition(int index) {
			if ((index < -1) || (index > this.items.Count))
				return false;

			if (index != this.currentPosition) {
				var changing = this.CurrentChanging;
				if (changing != null) {
					CurrentChangingEventArgs e = new CurrentChangingEventArgs();
					changing(this, e);
					if (e.Cancel)
						return false;
				}
				this.currentPosition = index;
				var changed = this.CurrentChanged;
				if (changed != null)
					changed(this, null);
			}
			return (this.CurrentItem != null);
		}

		/// <summary>
		/// Makes the previous item the current item.
		/// </summary>
		/// <returns><c>true</c> if there is a current item; otherwise, <c>false</c>.</returns>
		public bool MoveCurrentToPrevious() {
			return this.MoveCurrentToPosition(Math.Max(this.currentPosition - 1, -1));
		}

		/// <summary>
		/// Filters the items of the source again and keeps the current item when it still passes.
		/// </summary>
		public void Refresh() {
			object currentItem = this.CurrentItem;
			this.items.Clear();
			foreach (object item in this.source) {
				if ((this.filter == null) || (this.filter(item)))
					this.items.Add(item);
			}
			this.currentPosition = (currentItem != null ? this.items.IndexOf(currentItem) : -1);

			var handler = this.VectorChanged;
			if (handler != null)
				handler(this, new ResetVectorChangedEventArgs());
		}

		void ICollection<object>.Add(object item) {
			throw new NotSupportedException();
		}

		void ICollection<object>.Clear() {
			throw new NotSupportedException();
		}

		void IList<object>.Insert(int index, object item) {
			throw new NotSupportedException();
		}

		bool ICollection<object>.Remove(object item) {
			throw new NotSupportedException();
		}

		void IList<object>.RemoveAt(int index) {
			throw new NotSupportedException();
		}

		/// <summary>
		/// Provides the data of a change that resets the whole view.
		/// </summary>
		private class ResetVectorChangedEventArgs : IVectorChangedEventArgs {

			/// <summary>
			/// Gets the kind of change, a reset.
			/// </summary>
			public CollectionChange CollectionChange {
				get {
					return CollectionChange.Reset;
				}
			}

			/// <summary>
			/// Gets the index of the change, which is 0 for a reset.
			/// </summary>
			public uint Index {
				get {
					return 0;
				}
			}

		}

	}

}
