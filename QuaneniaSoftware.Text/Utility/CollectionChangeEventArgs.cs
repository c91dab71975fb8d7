namespace QuaneniaSoftware.Text.Utility {

	using System;

	/// <summary>
	/// Provides data for an event about an item of a collection.
	/// </summary>
	/// <typeparam name="T">The type of the items.</typeparam>
	public class CollectionChangeEventArgs<T> : EventArgs {

		private int index;
		private T item;

		/// <summary>
		/// Initializes a new instance of the <see cref="CollectionChangeEventArgs{T}"/> class.
		/// </summary>
		/// <param name="index">The index of the item.</param>
		/// <param name="item">The item.</param>
		public CollectionChangeEventArgs(int index, T item) {
			this.index = index;
			this.item = item;
		}

		/// <summary>
		/// Gets the index of the item.
		/// </summary>
		/// <value>The index.</value>
		public int Index {
			get { return this.index; }
		}

		/// <summary>
		/// Gets the item.
		/// </summary>
		/// <value>The item.</value>
		public T Item {
			get { return this.item; }
		}
	}
}
