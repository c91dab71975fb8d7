namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	/// <summary>
	/// Models a request that's being made of an entity to perform an incremental change in its value.
	/// </summary>
	public class IncrementalChangeRequest<T> {

		/// <summary>
		/// Initializes a new instance of the <see cref="IncrementalChangeRequest{T}"/> class.
		/// </summary>
		public IncrementalChangeRequest() {
			// Increase is the default kind, so a request whose Kind is never set steps the value
			// upward.
			this.Kind = IncrementalChangeRequestKind.Increase;
		}

		/// <summary>
		/// Gets or sets the value that represents the large change.
		/// </summary>
		public T LargeChange { get; set; }

		/// <summary>
		/// Gets or sets the <see cref="IncrementalChangeRequestKind"/> to use while processing the request.
		/// </summary>
		public IncrementalChangeRequestKind Kind { get; set; }

		/// <summary>
		/// Gets or sets the maximum value to use while processing the request.
		/// </summary>
		public T Maximum { get; set; }

		/// <summary>
		/// Gets or sets the minimum value to use while processing the request.
		/// </summary>
		public T Minimum { get; set; }

		/// <summary>
		/// Gets or sets the value that represents the small change.
		/// </summary>
		public T SmallChange { get; set; }

		/// <summary>
		/// Gets or sets the value to change.
		/// </summary>
		public T Value { get; set; }
	}
}
