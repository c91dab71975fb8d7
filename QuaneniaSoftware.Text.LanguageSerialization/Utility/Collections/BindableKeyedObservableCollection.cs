namespace QuaneniaSoftware.Text.Utility.Collections {

	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Represents a keyed observable list that also reports every change through <see cref="INotifyCollectionChanged"/>
	/// and can be edited through the non-generic <see cref="IList"/>, so that lists and trees bound to it follow it.
	/// </summary>
	/// <typeparam name="T">The type of the items.</typeparam>
	public class BindableKeyedObservableCollection<T> : KeyedObservableCollection<T>, IList, INotifyCollectionChanged, INotifyPropertyChanged where T : IKeyedObject {

		/// <summary>
		/// Occurs when an item is added, removed or replaced, or the list is cleared.
		/// </summary>
		public event NotifyCollectionChangedEventHandler CollectionChanged;

		/// <summary>
		/// Occurs when the <c>Count</c> or the indexer changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		#region PUBLIC PROCEDURES
		/////////////////////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Removes all items.
		/// </summary>
		public override void Clear() {
			base.Clear();
			this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
		}

		/// <summary>
		/// Inserts an item at an index.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="item">The item.</param>
		public override void Insert(int index, T item) {
			base.Insert(index, item);
			this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index));
		}

		/// <summary>
		/// Removes the first occurrence of an item.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <returns><c>true</c> if the item was removed.</returns>
		public override bool Remove(T item) {
			int index = this.IndexOf(item);
			if (index == -1)
				return false;
			this.RemoveAt(index);
			return true;
		}

		/// <summary>
		/// Removes the item at an index.
		/// </summary>
		/// <param name="index">The index.</param>
		public override void RemoveAt(int index) {
			T item = this[index];
			base.RemoveAt(index);
			this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index));
		}

		/// <summary>
		/// Gets or sets the item at an index.
		/// </summary>
		/// <param name="index">The index.</param>
		public override T this[int index] {
			get { return base[index]; }
			set {
				T oldItem = base[index];
				base[index] = value;
				this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, value, oldItem, index));
			}
		}

		#endregion

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		#region NON-PUBLIC PROCEDURES
		/////////////////////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Raises the <see cref="CollectionChanged"/> and <see cref="PropertyChanged"/> events.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e) {
			PropertyChangedEventHandler propertyHandler = this.PropertyChanged;
			if (propertyHandler != null) {
				if (e.Action != NotifyCollectionChangedAction.Replace)
					propertyHandler(this, new PropertyChangedEventArgs("Count"));
				propertyHandler(this, new PropertyChangedEventArgs("Item[]"));
			}

			NotifyCollectionChangedEventHandler handler = this.CollectionChanged;
			if (handler != null)
				handler(this, e);
		}

		#endregion

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		#region IList IMPLEMENTATION
		/////////////////////////////////////////////////////////////////////////////////////////////////////

		int IList.Add(object value) {
			this.Add((T)value);
			return this.Count - 1;
		}

		bool IList.Contains(object value) {
			return (value is T) && this.Contains((T)value);
		}

		void ICollection.CopyTo(Array array, int index) {
			foreach (T item in this)
				array.SetValue(item, index++);
		}

		int IList.IndexOf(object value) {
			return (value is T) ? this.IndexOf((T)value) : -1;
		}

		void IList.Insert(int index, object value) {
			this.Insert(index, (T)value);
		}

		bool IList.IsFixedSize {
			get { return false; }
		}

		bool ICollection.IsSynchronized {
			get { return false; }
		}

		object IList.this[int index] {
			get { return this[index]; }
			set { this[index] = (T)value; }
		}

		void IList.Remove(object value) {
			if (value is T)
				this.Remove((T)value);
		}

		object ICollection.SyncRoot {
			get { return this; }
		}

		#endregion

	}

}
