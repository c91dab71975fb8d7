using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives
{
	/// <summary>
	/// Provides information about the item change that occurred.
	/// </summary>
	internal class ItemChangedEventArgs<T> : EventArgs
	{
		#region Private Members

		/// <summary>
		/// -1 marks that no index was given. The single-argument constructor leaves it at that
		/// value.
		/// </summary>
		private int index = -1;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new <see cref="ItemChangedEventArgs{T}"/> instance.
		/// </summary>
		/// <param name="item">A <see cref="Object"/>.</param>
		public ItemChangedEventArgs(T item)
		{
			this.Item = item;
		}

		/// <summary>
		/// Initializes a new <see cref="ItemChangedEventArgs{T}"/> instance.
		/// </summary>
		/// <param name="item">A <see cref="Object"/>.</param>
		/// <param name="index">An <see cref="Int32"/> that specifies the index of the <paramref name="item"/>.</param>
		public ItemChangedEventArgs(T item, int index)
		{
			this.Item = item;
			this.index = index;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Returns the item that triggered the event.
		/// </summary>
		/// <value>An <see cref="Object"/> that represents the item that triggered the event.</value>
		public T Item { get; private set; }

		/// <summary>
		/// Gets the index of the <see cref="ItemChangedEventArgs{T}.Item"/> in the associated collection.
		/// </summary>
		/// <value>An <see cref="Int32"/> that represents the index of the <see cref="ItemChangedEventArgs{T}.Item"/> in the associated collection.</value>
		public int Index
		{
			// Check for -1 before using this as an index into a collection.
			get { return index; }
		}

		#endregion
	}
}
