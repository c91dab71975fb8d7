namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {

	/// <summary>
	/// Represents a simple method that evaluates an item to determines if it matches based on arbitrary criteria.
	/// </summary>
	/// <param name="session">The session.</param>
	/// <param name="item">The item.</param>
	/// <returns>
	/// <see langword="true"/> if the filter condition has been matched; otherwise, <see langword="false"/>.
	/// </returns>
	/// <remarks>
	/// This is implemented for convenience since the complete <see cref="ICompletionFilter"/> interface is often not necessary.
	/// </remarks>
	public delegate bool CompletionFilterPredicate(ICompletionSession session, ICompletionItem item);

}
