namespace QuaneniaSoftware.Text.Utility {

	/// <summary>
	/// Provides an observable list of keyed objects that can be looked up by key.
	/// </summary>
	/// <typeparam name="T">The type of the items.</typeparam>
	public interface IKeyedObservableCollection<T> : IObservableCollection<T> where T : IKeyedObject {

		/// <summary>
		/// Returns the index of the first item with the key.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <returns>The index, or -1 if no item has the key.</returns>
		int IndexOf(string key);

		/// <summary>
		/// Gets the first item with the key.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <value>The item, or the default of <typeparamref name="T"/> if no item has the key.</value>
		T this[string key] { get; }
	}
}
