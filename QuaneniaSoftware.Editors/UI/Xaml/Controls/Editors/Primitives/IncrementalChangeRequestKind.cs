namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {

	/// <summary>
	/// Specifies the kind of an <see cref="IncrementalChangeRequest{T}"/>.
	/// </summary>
	public enum IncrementalChangeRequestKind {

		/// <summary>
		/// The value is increased by a small change.
		/// </summary>
		Increase,

		/// <summary>
		/// The value is decreased by a small change.
		/// </summary>
		Decrease,

		/// <summary>
		/// The value is increased by a large change.
		/// </summary>
		MultipleIncrease,

		/// <summary>
		/// The value is decreased by a large change.
		/// </summary>
		MultipleDecrease,

		/// <summary>
		/// The value is replaced as a whole by the value the request carries, without asking the part; an empty edit box gets its start value this way.
		/// </summary>
		ChangeAll,

	}
}
