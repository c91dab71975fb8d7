namespace QuaneniaSoftware.Text.Utility {

	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Provides a list that reports the items added to it.
	/// </summary>
	/// <typeparam name="T">The type of the items.</typeparam>
	public interface IObservableCollection<T> : IList<T> {

		/// <summary>
		/// Occurs after an item has been added.
		/// </summary>
		event EventHandler<CollectionChangeEventArgs<T>> ItemAdded;
	}
}
