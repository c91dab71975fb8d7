using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining {

	/// <summary>
	/// Represents an outlining node definition that allows folding of text.
	/// </summary>
	public interface IOutliningNodeDefinition : IKeyedObject {

		/// <summary>
		/// Gets the collapsed content that will be represented in the associated <see cref="ITextView"/> when the node is collapsed.
		/// </summary>
		/// <param name="node">An <see cref="IOutliningNode"/> whose definition matches this instance.</param>
		/// <returns>The collapsed content.</returns>
		object GetCollapsedContent(IOutliningNode node);

		/// <summary>
		/// Gets a value indicating whether outlining nodes using definitions should have an end delimiter.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if outlining nodes have an end delimiter; otherwise, <see langword="false"/>.
		/// </value>
		bool HasEndDelimiter { get; }

		/// <summary>
		/// Gets a value indicating whether outlining nodes using defintions can be collapsed.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if outlining nodes can be collapsed; otherwise, <see langword="false"/>.
		/// </value>
		bool IsCollapsible { get; }

		/// <summary>
		/// Gets a value indicating whether outlining nodes using defintions should initially be collapsed.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if outlining nodes should initially be collapsed; otherwise, <see langword="false"/>.
		/// </value>
		bool IsDefaultCollapsed { get; }

		/// <summary>
		/// Gets a value indicating whether outlining nodes using defintions represent a function implementation.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if outlining nodes represent a function implementation; otherwise, <see langword="false"/>.
		/// </value>
		bool IsImplementation { get; }

	}

}
