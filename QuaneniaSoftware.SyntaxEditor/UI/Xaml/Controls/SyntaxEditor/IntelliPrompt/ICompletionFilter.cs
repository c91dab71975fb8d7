using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Represents a filter that can be applied to the items of a completion session.
	/// </summary>
	public interface ICompletionFilter : IKeyedObject {

		/// <summary>
		/// Evaluates an item to determine if it matches the filter.
		/// </summary>
		/// <param name="session">The session.</param>
		/// <param name="item">The item.</param>
		/// <returns>
		/// <see langword="true"/> if the filter condition has been matched; otherwise, <see langword="false"/>.
		/// </returns>
		bool Filter(ICompletionSession session, ICompletionItem item);

		/// <summary>
		/// Gets or sets a value indicating whether the filter is active.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the filter is active; otherwise, <see langword="false"/>.
		/// </value>
		bool IsActive { get; set; }

	}

}
