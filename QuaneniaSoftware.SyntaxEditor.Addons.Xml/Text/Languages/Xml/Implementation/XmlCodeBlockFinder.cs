namespace QuaneniaSoftware.Text.Languages.Xml.Implementation
{
    using System;
    using System.Linq;
    using QuaneniaSoftware.Text.Utility;
    using QuaneniaSoftware.Text.Languages.Xml.Ast.Implementation;
    using QuaneniaSoftware.Text;
    using QuaneniaSoftware.Text.Analysis.Implementation;
    using QuaneniaSoftware.Text.Parsing;
    using QuaneniaSoftware.Text.Analysis;

    /// <summary>
    /// Represents a code block finder for Xml.
    /// </summary>
    public class XmlCodeBlockFinder : LLParseDataCodeBlockFinder
    {
        private const int ElementAstNodeId = QuaneniaSoftware.Text.Languages.Xml.Ast.Implementation.XmlAstNodeId.Element;

        /// <summary>
        /// Gets the <see cref="TextSnapshotRange"/> that best represents the specified <see cref="TextSnapshot"/> search range and AST node.
        /// </summary>
        /// <param name="searchSnapshotRange">A <see cref="TextSnapshotRange"/> that contains the search range.</param>
        /// <param name="astNode">An <see cref="IAstNode"/> that has been located within the search range.</param>
        /// <param name="astNodeSnapshotRange">The <see cref="TextSnapshotRange"/> for the AST node.</param>
        /// <returns>A <see cref="TextSnapshotRange"/>.</returns>
        protected override TextSnapshotRange GetSnapshotRange(TextSnapshotRange searchSnapshotRange, IAstNode astNode, TextSnapshotRange astNodeSnapshotRange)
        {
            // Override for elements
            //
            if ((astNode != null) && (astNode.Id == ElementAstNodeId))
            {
                var elementNode = astNode as Element;
                if ((elementNode != null) && (!searchSnapshotRange.IsDeleted) && (!astNodeSnapshotRange.IsDeleted) && (searchSnapshotRange.Snapshot.Document == astNodeSnapshotRange.Snapshot.Document))
                {
                    // Both ranges must belong to the same document before translating, so offsets
                    // are compared in the element's snapshot.
                    var searchRangeInAstNodeSnapshot = searchSnapshotRange.TranslateTo(astNodeSnapshotRange.Snapshot, TextRangeTrackingModes.Default);
                    
                    // Check against the element name without angle brackets
                    //
                    var nameRange = TextRange.FromSpan(astNodeSnapshotRange.StartOffset + 1, (elementNode.Name != null ? elementNode.Name.Length : 0));
                    // A search range equal to the name range is not returned again, so the
                    // selection widens to the attributes or to the base result.
                    if ((nameRange.Contains(searchRangeInAstNodeSnapshot)) && (searchRangeInAstNodeSnapshot.TextRange != nameRange))
                        return new TextSnapshotRange(astNodeSnapshotRange.Snapshot, nameRange);

                    // Check against all attributes
                    //
                    if (elementNode.HasAttributes)
                    {
                        var firstAttribute = elementNode.Attributes[0];
                        var lastAttribute = (elementNode.Attributes[elementNode.Attributes.Count - 1]);
                        if ((firstAttribute != null) && (firstAttribute.StartOffset.HasValue) && (lastAttribute != null) && (lastAttribute.EndOffset.HasValue))
                        {
                            // The span runs from the first attribute's start to the last
                            // attribute's end and is normalized in case those offsets are
                            // reversed.
                            var attributesRange = new TextRange(firstAttribute.StartOffset.Value, lastAttribute.EndOffset.Value).NormalizedTextRange;
                            if ((attributesRange.Contains(searchRangeInAstNodeSnapshot)) && (searchRangeInAstNodeSnapshot.TextRange != attributesRange))
                                return new TextSnapshotRange(astNodeSnapshotRange.Snapshot, attributesRange);
                        }
                    }
                }
            }

            return base.GetSnapshotRange(searchSnapshotRange, astNode, astNodeSnapshotRange);
        }
    }
}
