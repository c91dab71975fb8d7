using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining {

	/// <summary>
	/// Provides the outlining of a document: its tree of collapsible nodes, which come from the language's
	/// <see cref="IOutliner"/> (automatic mode) or are added by hand (manual mode).
	/// </summary>
	public interface IOutliningManager {

		/// <summary>
		/// Gets or sets the outlining mode that is currently active.
		/// </summary>
		/// <value>One of the <see cref="OutliningMode"/> values; only the modes the document allows can be activated.</value>
		OutliningMode ActiveMode { get; set; }

		/// <summary>
		/// Adds a manual outlining node over a range, and collapses it.
		/// </summary>
		/// <param name="snapshotRange">The range of the node.</param>
		/// <param name="definition">The definition of the node, or <c>null</c> for the default manual definition.</param>
		void AddManualNode(TextSnapshotRange snapshotRange, IOutliningNodeDefinition definition);

		/// <summary>
		/// Collapses every node that represents an implementation and expands the others.
		/// </summary>
		void CollapseToDefinitions();

		/// <summary>
		/// Removes every manual outlining node.
		/// </summary>
		void RemoveAllManualNodes();

		/// <summary>
		/// Removes the innermost manual outlining node that contains an offset.
		/// </summary>
		/// <param name="snapshotOffset">The offset.</param>
		void RemoveManualNode(TextSnapshotOffset snapshotOffset);

		/// <summary>
		/// Gets the root node of the outlining tree.
		/// </summary>
		/// <value>The root <see cref="IOutliningNode"/>.</value>
		IOutliningNode RootNode { get; }

		/// <summary>
		/// Expands every node when any node is collapsed; otherwise, collapses every node.
		/// </summary>
		void ToggleAllOutliningExpansion();

		/// <summary>
		/// Toggles the expansion of the outermost collapsed node, or else the innermost node, that contains an offset.
		/// </summary>
		/// <param name="snapshotOffset">The offset.</param>
		void ToggleOutliningExpansion(TextSnapshotOffset snapshotOffset);

	}

}
