using System;
using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining.Implementation;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.Text.Languages.DotNet.Implementation {
	/// <summary>
	/// Outlining definition for doc-comment blocks; when collapsed it shows the block's first line,
	/// trimmed, with " ..." added if the block spans more lines.
	/// </summary>
	internal class DocumentationCommentOutliningNodeDefinition : OutliningNodeDefinition {

		/// <summary>
		/// Initializes a new instance of the DocumentationCommentOutliningNodeDefinition class.
		/// </summary>
		public DocumentationCommentOutliningNodeDefinition() : base("DocumentationComment") {
			// Marked as an implementation node, so the outlining framework may treat it
			// differently from ordinary declaration nodes.
			this.IsImplementation = true;
		}

		/// <summary>
		/// Gets a textual representation of the entire node that is used for display when collapsed.
		/// </summary>
		/// <param name="node">The <see cref="IOutliningNode"/> to retrieve the collapsed content for.</param>
		/// <returns>The collapsed content.</returns>
		public override object GetCollapsedContent(IOutliningNode node) {
			if (node != null) {
				// Process XML comments
				TextSnapshotRange snapshotRange = node.SnapshotRange;
				int lineEndOffset = snapshotRange.StartLine.EndOffset;
				// Takes text from the node start to the end of its first line, clipped to the node
				// end so a one-line node never reads past itself.
				string result = snapshotRange.Snapshot.GetSubstring(new TextRange(snapshotRange.StartOffset, Math.Min(snapshotRange.EndOffset, lineEndOffset)));

				// Trim the result
				if (result != null) result = result.Trim();
				
				// A blank or whitespace-only first line falls through to the base content.
				if (!String.IsNullOrEmpty(result))
				{
					// Append a "..."
					if (snapshotRange.StartPosition.Line < node.SnapshotRange.EndPosition.Line)
						return result + " ...";
					else
						return result;
				}
			}
			// Reached for a null node or an empty trimmed first line.
			return base.GetCollapsedContent(node);
		}
	}
}
