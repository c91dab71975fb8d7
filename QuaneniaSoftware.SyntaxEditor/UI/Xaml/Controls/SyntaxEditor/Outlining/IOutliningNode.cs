using QuaneniaSoftware.Text;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining {

	/// <summary>
	/// Represents a collapsible piece of text within an outlining tree.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
	public interface IOutliningNode : IEnumerable<IOutliningNode> {

		/// <summary>
		/// Gets the number of sub-nodes contained in the node.
		/// </summary>
		/// <value>The number of sub-nodes contained in the node.</value>
		int Count { get; }

		/// <summary>
		/// Gets the definition that defines the node.
		/// </summary>
		/// <value>The definition that defines the node.</value>
		IOutliningNodeDefinition Definition { get; }

		/// <summary>
		/// Searches recursively for a node at the specified text position.
		/// </summary>
		/// <param name="offset">The text position in which to search.</param>
		/// <returns>If found, the found <see cref="IOutliningNode"/>; otherwise, <see langword="null"/>.</returns>
		IOutliningNode FindNodeRecursive(int offset);

		/// <summary>
		/// Gets or sets a value indicating whether the node is collapsed.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the node is collapsed; otherwise, <see langword="false"/>.
		/// </value>
		bool IsCollapsed { get; set; }

		/// <summary>
		/// Gets a value indicating whether the node is open.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the node is open; otherwise, <see langword="false"/>.
		/// </value>
		/// <remarks>
		/// A node is considered open if it does not have a closing delimiter.  This would be the case if a '#region' were started but a '#endregion' was never found.
		/// </remarks>
		bool IsOpen { get; }

		/// <summary>
		/// Gets a value indicating whether the node is the root.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the node is the root; otherwise, <see langword="false"/>.
		/// </value>
		bool IsRoot { get; }

		/// <summary>
		/// Gets the parent node.
		/// </summary>
		/// <value>The parent <see cref="IOutliningNode"/>.</value>
		IOutliningNode ParentNode { get; }

		/// <summary>
		/// Gets the <see cref="TextSnapshotRange"/> covered by the node.
		/// </summary>
		/// <value>The <see cref="TextSnapshotRange"/> covered by the node.</value>
		TextSnapshotRange SnapshotRange { get; }

		/// <summary>
		/// Returns the outlining node at the specified index.
		/// </summary>
		/// <param name="index">A zero-based integer index of the item in the collection to return.</param>
		/// <returns>The specified outlining node.</returns>
		IOutliningNode this[int index] { get; }

	}

}
