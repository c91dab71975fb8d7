namespace QuaneniaSoftware.Text.Languages.Xml.Implementation
{
    using System;
    using System.Linq;
    using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining;
    using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining.Implementation;
    using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;

    /// <summary>
    /// Represents an element outlining node definition.
    /// </summary>
    internal class XmlElementOutliningNodeDefinition : OutliningNodeDefinition
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="XmlElementOutliningNodeDefinition"/> class.
        /// </summary>
        public XmlElementOutliningNodeDefinition()
            : base("Element")
        {
            this.IsImplementation = true;
        }

        /// <summary>
        /// Gets content for collapsed element definitions.
        /// </summary>
        /// <param name="node">An <see cref="IOutliningNode"/> instance.</param>
        /// <returns>The collapsed content.</returns>
        public override object GetCollapsedContent(IOutliningNode node)
        {
            if (node == null)
                return base.GetCollapsedContent(node);

            var snapshotRange = node.SnapshotRange;
            int lineEndOffset = snapshotRange.StartLine.EndOffset;
            // The preview never runs past the first line of the node, so a multi-line start tag
            // shows only its opening line.
            string text = snapshotRange.Snapshot.GetSubstring(new TextRange(snapshotRange.StartOffset, Math.Min(snapshotRange.EndOffset,  lineEndOffset)));

            // Truncate at end-bracket
            //
            int index = text.IndexOf('>');
            // Cutting before the first '>' drops the bracket and any content after it; for "<item
            // id=\"1\">text" the preview is "<item id=\"1\"...".
            if (index != -1)
                return text.Substring(0, index) + "...";

            // Return whole text and ellipsis
            //
            return text + "...";
        }
    }
}
