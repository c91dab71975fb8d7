namespace QuaneniaSoftware.Text.Utility {

	/// <summary>
	/// Represents the placement of an <see cref="IOrderable"/> object relative to the keyed object it names.
	/// </summary>
	public class Ordering {

		private string key;
		private OrderPlacement placement;

		/// <summary>
		/// Initializes a new instance of the <see cref="Ordering"/> class that places the object before the named object.
		/// </summary>
		/// <param name="key">The key of the object to order against.</param>
		public Ordering(string key) : this(key, OrderPlacement.Before) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="Ordering"/> class.
		/// </summary>
		/// <param name="key">The key of the object to order against.</param>
		/// <param name="placement">The placement relative to that object.</param>
		public Ordering(string key, OrderPlacement placement) {
			this.key = key;
			this.placement = placement;
		}

		/// <summary>
		/// Gets the key of the object to order against.
		/// </summary>
		/// <value>The key.</value>
		public string Key {
			get { return this.key; }
		}

		/// <summary>
		/// Gets the placement relative to the named object.
		/// </summary>
		/// <value>The placement.</value>
		public OrderPlacement Placement {
			get { return this.placement; }
		}
	}
}
