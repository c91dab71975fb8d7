namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {

	/// <summary>
	/// Represents a part that can step the value of type <typeparamref name="T"/> it belongs to.
	/// </summary>
	/// <typeparam name="T">The type of the value.</typeparam>
	public interface ISpinnablePart<T> {

		/// <summary>
		/// Applies the requested incremental change.
		/// </summary>
		/// <param name="request">The incremental change request to apply; its <see cref="IncrementalChangeRequest{T}.Value"/> receives the new value.</param>
		/// <returns><see langword="true"/> if the value was changed; otherwise, <see langword="false"/>.</returns>
		bool ApplyIncrementalChange(IncrementalChangeRequest<T> request);

	}
}
