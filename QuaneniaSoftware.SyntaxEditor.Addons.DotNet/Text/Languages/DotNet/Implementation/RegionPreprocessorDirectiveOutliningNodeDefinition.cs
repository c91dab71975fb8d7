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
	/// Outlining definition for #region blocks, collapsed by default, showing the region caption
	/// instead of the directive line.
	/// </summary>
	internal class RegionPreprocessorDirectiveOutliningNodeDefinition : OutliningNodeDefinition {

		/// <summary>
		/// Initializes a new instance of the RegionPreprocessorDirectiveOutliningNodeDefinition class.
		/// </summary>
		public RegionPreprocessorDirectiveOutliningNodeDefinition() : base("RegionPreprocessorDirective") {
			this.IsDefaultCollapsed = true;
		}

		/// <summary>
		/// Gets a textual representation of the entire node that is used for display when collapsed.
		/// </summary>
		/// <param name="node">The <see cref="IOutliningNode"/> to retrieve the collapsed content for.</param>
		/// <returns>The collapsed content.</returns>
		public override object GetCollapsedContent(IOutliningNode node) {
			if (node != null) {
				TextSnapshotRange snapshotRange = node.SnapshotRange;
				int lineEndOffset = snapshotRange.StartLine.EndOffset;
				// Only the first line counts, clipped at the node end.
				string result = snapshotRange.Snapshot.GetSubstring(new TextRange(snapshotRange.StartOffset, Math.Min(snapshotRange.EndOffset, lineEndOffset)));
				// Ordinal, case-insensitive match, so "#Region" is also accepted; the directive
				// must begin at the node start with no leading whitespace.
				if (result.StartsWith("#region", StringComparison.OrdinalIgnoreCase)) {
					// For "#region Helpers" this yields "Helpers"; an unnamed region produces an
					// empty string and falls back to the base content.
					result = result.Substring("#region".Length).Trim();
					if (!String.IsNullOrEmpty(result)) return result;
				}
			}
			return base.GetCollapsedContent(node);
		}
	}
}
