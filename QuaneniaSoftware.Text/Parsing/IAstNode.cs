using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Parsing {

	/// <summary>
	/// Provides the base requirements for a node in an abstract syntax tree (AST).
	/// </summary>
	public interface IAstNode {

		/// <summary>
		/// Gets the list of child nodes.
		/// </summary>
		/// <value>The list of child nodes.</value>
		IList<IAstNode> Children { get; }

		/// <summary>
		/// Returns whether the node contains the specified offset.
		/// </summary>
		/// <param name="snapshotOffset">The <see cref="TextSnapshotOffset"/> to examine.</param>
		/// <returns><c>true</c> if the node's range contains the offset; otherwise, <c>false</c>.</returns>
		bool Contains(TextSnapshotOffset snapshotOffset);

		/// <summary>
		/// Gets or sets the end offset of the node, if known.
		/// </summary>
		/// <value>The end offset of the node, if known.</value>
		int? EndOffset { get; set; }

		/// <summary>
		/// Returns the direct child node that contains the specified offset.
		/// </summary>
		/// <param name="offset">The offset to examine.</param>
		/// <returns>The child node that contains the offset, if any; otherwise, <see langword="null"/>.</returns>
		IAstNode FindChildNode(int offset);

		/// <summary>
		/// Returns the deepest descendant node that contains the specified offset.
		/// </summary>
		/// <param name="offset">The offset to examine.</param>
		/// <returns>The deepest descendant node that contains the offset, if any; otherwise, <see langword="null"/>.</returns>
		IAstNode FindDescendantNode(int offset);

		/// <summary>
		/// Returns the deepest descendant node that contains the specified offset.
		/// </summary>
		/// <param name="snapshotOffset">The <see cref="TextSnapshotOffset"/> to examine.</param>
		/// <returns>The deepest descendant node that contains the offset, if any; otherwise, <see langword="null"/>.</returns>
		IAstNode FindDescendantNode(TextSnapshotOffset snapshotOffset);

		/// <summary>
		/// Gets whether the node has any children.
		/// </summary>
		/// <value><c>true</c> if the node has any children; otherwise, <c>false</c>.</value>
		bool HasChildren { get; }

		/// <summary>
		/// Gets the ID that identifies the type of the node.
		/// </summary>
		/// <value>The ID that identifies the type of the node.</value>
		int Id { get; }

		/// <summary>
		/// Gets the length of the text range covered by the node; zero when an offset is unknown.
		/// </summary>
		/// <value>The length of the text range covered by the node.</value>
		int Length { get; }

		/// <summary>
		/// Gets or sets the parent node.
		/// </summary>
		/// <value>The parent node.</value>
		IAstNode Parent { get; set; }

		/// <summary>
		/// Gets or sets the start offset of the node, if known.
		/// </summary>
		/// <value>The start offset of the node, if known.</value>
		int? StartOffset { get; set; }

		/// <summary>
		/// Returns a string that describes the node and its descendants, one node per line.
		/// </summary>
		/// <param name="indentLevel">The indent level of this node.</param>
		/// <returns>A string that describes the node and its descendants.</returns>
		string ToTreeString(int indentLevel);

		/// <summary>
		/// Gets or sets the text value of the node.
		/// </summary>
		/// <value>The text value of the node.</value>
		string Value { get; set; }

	}

}
