namespace QuaneniaSoftware.Text.Utility {

	using System;

	/// <summary>
	/// Represents an observable list of keyed objects that can be looked up by key.
	/// </summary>
	/// <typeparam name="T">The type of the items.</typeparam>
	public class KeyedObservableCollection<T> : SimpleObservableCollection<T>, IKeyedObservableCollection<T> where T : IKeyedObject {

		/// <summary>
		/// Initializes a new instance of the <see cref="KeyedObservableCollection{T}"/> class.
		/// </summary>
		public KeyedObservableCollection() {}

		/// <summary>
		/// Returns the index of the first item with the key.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <returns>The index, or -1 if no item has the key.</returns>
		public virtual int IndexOf(string key) {
			for (int index = 0; index < this.Count; index++) {
				T item = this[index];
				if ((item != null) && String.Equals(item.Key, key, StringComparison.Ordinal))
					return index;
			}
			return -1;
		}

		/// <summary>
		/// Gets the first item with the key.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <value>The item, or the default of <typeparamref name="T"/> if no item has the key.</value>
		public T this[string key] {
			get {
				int index = this.IndexOf(key);
				return (index != -1) ? this[index] : default(T);
			}
		}
	}
}
