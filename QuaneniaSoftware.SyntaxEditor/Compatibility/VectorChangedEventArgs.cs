using Windows.Foundation.Collections;

namespace QuaneniaSoftware.Compatibility {

	/// <summary>
	/// Provides the data of an observable vector's change notification.
	/// </summary>
	internal class VectorChangedEventArgs : IVectorChangedEventArgs {

		/// <summary>
		/// The notification that the whole vector changed, so that bound lists read every item again.
		/// </summary>
		public static readonly VectorChangedEventArgs Reset = new VectorChangedEventArgs(CollectionChange.Reset, 0);

		/// <summary>
		/// Initializes a new instance of the <see cref="VectorChangedEventArgs"/> class.
		/// </summary>
		/// <param name="collectionChange">The kind of change.</param>
		/// <param name="index">The index of the changed item.</param>
		public VectorChangedEventArgs(CollectionChange collectionChange, uint index) {
			this.CollectionChange = collectionChange;
			this.Index = index;
		}

		/// <summary>
		/// Gets the kind of change.
		/// </summary>
		public CollectionChange CollectionChange { get; private set; }

		/// <summary>
		/// Gets the index of the changed item.
		/// </summary>
		public uint Index { get; private set; }
	}
}
