namespace QuaneniaSoftware.Text.Utility {

	using System;
	using System.Collections;
	using System.Collections.Generic;

	/// <summary>
	/// Represents a list that reports the items added to it and lets derived classes act before
	/// and after each addition.
	/// </summary>
	/// <typeparam name="T">The type of the items.</typeparam>
	public class SimpleObservableCollection<T> : IObservableCollection<T> {

		private List<T> items = new List<T>();

		/// <summary>
		/// Occurs after an item has been added.
		/// </summary>
		public event EventHandler<CollectionChangeEventArgs<T>> ItemAdded;

		/// <summary>
		/// Initializes a new instance of the <see cref="SimpleObservableCollection{T}"/> class.
		/// </summary>
		public SimpleObservableCollection() {}

		/// <summary>
		/// Adds an item to the end of the list.
		/// </summary>
		/// <param name="item">The item.</param>
		public virtual void Add(T item) {
			this.Insert(this.items.Count, item);
		}

		/// <summary>
		/// Throws <see cref="InvalidOperationException"/> when the list is read-only.
		/// </summary>
		protected virtual void CheckReadOnly() {
			if (this.IsReadOnly)
				throw new InvalidOperationException("The collection is read-only.");
		}

		/// <summary>
		/// Removes every item.
		/// </summary>
		public virtual void Clear() {
			this.CheckReadOnly();
			this.items.Clear();
		}

		/// <summary>
		/// Returns whether the list contains the item.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <returns><c>true</c> if the item is in the list; otherwise, <c>false</c>.</returns>
		public virtual bool Contains(T item) {
			return this.items.Contains(item);
		}

		/// <summary>
		/// Copies the items to an array.
		/// </summary>
		/// <param name="array">The destination array.</param>
		/// <param name="arrayIndex">The index in the array at which copying begins.</param>
		public virtual void CopyTo(T[] array, int arrayIndex) {
			this.items.CopyTo(array, arrayIndex);
		}

		/// <summary>
		/// Gets the number of items.
		/// </summary>
		/// <value>The number of items.</value>
		public virtual int Count {
			get { return this.items.Count; }
		}

		/// <summary>
		/// Returns an enumerator over a copy of the items.
		/// </summary>
		/// <returns>The enumerator.</returns>
		public virtual IEnumerator<T> GetEnumerator() {
			return ((IEnumerable<T>)this.items.ToArray()).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return this.GetEnumerator();
		}

		/// <summary>
		/// Returns the index of the item.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <returns>The index, or -1.</returns>
		public virtual int IndexOf(T item) {
			return this.items.IndexOf(item);
		}

		/// <summary>
		/// Inserts an item.
		/// </summary>
		/// <param name="index">The index at which to insert.</param>
		/// <param name="item">The item.</param>
		public virtual void Insert(int index, T item) {
			this.CheckReadOnly();
			this.OnItemAdding(index, item);
			this.items.Insert(index, item);
			this.OnItemAdded(index, item);
		}

		/// <summary>
		/// Gets whether the list is read-only.
		/// </summary>
		/// <value><c>true</c> if the list is read-only; otherwise, <c>false</c>.</value>
		public virtual bool IsReadOnly {
			get { return false; }
		}

		/// <summary>
		/// Called after an item has been added; raises <see cref="ItemAdded"/>.
		/// </summary>
		/// <param name="index">The index of the item.</param>
		/// <param name="value">The item.</param>
		protected virtual void OnItemAdded(int index, T value) {
			EventHandler<CollectionChangeEventArgs<T>> handler = this.ItemAdded;
			if (handler != null)
				handler(this, new CollectionChangeEventArgs<T>(index, value));
		}

		/// <summary>
		/// Called before an item is added.
		/// </summary>
		/// <param name="index">The index at which the item will be added.</param>
		/// <param name="value">The item.</param>
		protected virtual void OnItemAdding(int index, T value) {}

		/// <summary>
		/// Removes the item.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <returns><c>true</c> if the item was removed; otherwise, <c>false</c>.</returns>
		public virtual bool Remove(T item) {
			this.CheckReadOnly();
			return this.items.Remove(item);
		}

		/// <summary>
		/// Removes the item at the index.
		/// </summary>
		/// <param name="index">The index.</param>
		public virtual void RemoveAt(int index) {
			this.CheckReadOnly();
			this.items.RemoveAt(index);
		}

		/// <summary>
		/// Gets or sets the item at the index.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <value>The item.</value>
		public virtual T this[int index] {
			get { return this.items[index]; }
			set {
				this.CheckReadOnly();
				this.items[index] = value;
			}
		}
	}
}
