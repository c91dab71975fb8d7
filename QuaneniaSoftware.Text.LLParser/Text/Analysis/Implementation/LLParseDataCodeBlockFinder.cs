using System;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.Text.Analysis.Implementation
{
	/// <summary>
	/// Represents a finder of code blocks based on <see cref="ILLParseData"/> abstract syntax trees.
	/// </summary>
	public class LLParseDataCodeBlockFinder : ICodeBlockFinder
	{
		/// <summary>
		/// Returns the deepest node at the offset, falling back to the root when no descendant
		/// covers it, or null when there is no tree.
		/// </summary>
		private IAstNode GetContainingAstNode(ILLParseData parseData, TextSnapshotOffset snapshotOffset)
		{
			if ((parseData != null) && (parseData.Ast != null))
			{
				// The node offsets belong to the parsed snapshot, so the offset is translated to
				// that snapshot before the search.
				var parseDataSnapshotOffset = this.TranslateToParseDataSnapshot(parseData, snapshotOffset);
				// Falling back to the root lets the caller still walk up from the top when the
				// offset lies outside every child.
				return parseData.Ast.FindDescendantNode((int)parseDataSnapshotOffset) ?? parseData.Ast;
			}

			return null;
		}

		/// <summary>
		/// Gets or sets a method that returns <c>true</c> if the specified <see cref="IAstNode"/> should be considered for matching; otherwise, <c>false</c>.
		/// </summary>
		public Predicate<IAstNode> Filter { get; set; }

		/// <summary>
		/// Returns the first code block found containing the specified snapshot range.
		/// </summary>
		/// <param name="snapshotRange">A <see cref="TextSnapshotRange"/>.</param>
		/// <returns>A <see cref="TextRange"/>, or <see cref="TextSnapshotRange.Deleted"/> if none could be found.</returns>
		/// <remarks>This method returns immediately if <see cref="TextSnapshotRange.IsDeleted"/> is <c>true</c>.</remarks>
		public virtual TextSnapshotRange FindContaining(TextSnapshotRange snapshotRange)
		{
			// A deleted range has no snapshot to search, so Deleted is returned at once.
			if (!snapshotRange.IsDeleted)
			{
				var document = snapshotRange.Snapshot.Document as ICodeDocument;
				if (document != null)
				{
					var parseData = document.ParseData as ILLParseData;
					if ((parseData != null) && (parseData.Ast != null))
					{
						// Get the node and attempt find a containing node
						var node = this.GetContainingAstNode(parseData, new TextSnapshotOffset(snapshotRange.Snapshot, Math.Max(0, snapshotRange.StartOffset)));
						// Walks from the innermost node outwards, so the first node that passes is
						// the tightest enclosing block.
						while (node != null)
						{
							// Exclude unmatchable nodes
							if ((node.StartOffset != null) && (node.EndOffset != null))
							{
								// Exclude nodes that don't fully contain the snapshot range.  If the start of both snapshot range and matching node is the same, they are allowed to match from there.
								if (((node.StartOffset < snapshotRange.StartOffset) && (node.EndOffset >= snapshotRange.EndOffset)) || 
									((node.StartOffset == snapshotRange.StartOffset) && (node.EndOffset > snapshotRange.EndOffset)))
								{
									// Allow node to be excluded
									if ((this.Filter == null) || (this.Filter(node)))
									{
										// Return the valid node
										var rawRange = new TextSnapshotRange(parseData.Snapshot ?? snapshotRange.Snapshot, node.StartOffset.Value, node.EndOffset.Value);
										return this.GetSnapshotRange(snapshotRange, node, rawRange);
									}
								}
							}

							// No match, so look at the parent node
							node = node.Parent;
						}
					}
				}
			}

			// Returned when nothing matched, including when the document is not a code document or
			// has no LL parse data.
			return TextSnapshotRange.Deleted;
		}

		/// <summary>
		/// Returns the actual range for the specified <see cref="IAstNode"/> that was formed around the specified snapshot range.
		/// </summary>
		/// <param name="searchSnapshotRange">The original <see cref="TextSnapshotRange"/> used to perform the search.</param>
		/// <param name="astNode">The ancestor <see cref="IAstNode"/> that acts as the source for the returned <see cref="TextSnapshotRange"/>.</param>
		/// <param name="astNodeSnapshotRange">The range of the ancestor <see cref="IAstNode"/>.</param>
		/// <returns>The actual range for the specified <see cref="IAstNode"/>.</returns>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "ast")]
		protected virtual TextSnapshotRange GetSnapshotRange(TextSnapshotRange searchSnapshotRange, IAstNode astNode, TextSnapshotRange astNodeSnapshotRange)
		{
			// Override point for widening or narrowing the found node range; by default it is
			// returned unchanged.
			return astNodeSnapshotRange;
		}

		/// <summary>
		/// Returns the specified snapshot offset translated appropriately for the specified <see cref="ILLParseData"/>.
		/// </summary>
		/// <param name="parseData">The <see cref="ILLParseData"/> to which the offset should be translated.</param>
		/// <param name="snapshotOffset">A <see cref="TextSnapshotOffset"/>.</param>
		/// <returns>A <see cref="TextSnapshotOffset"/>.</returns>
		protected virtual TextSnapshotOffset TranslateToParseDataSnapshot(ILLParseData parseData, TextSnapshotOffset snapshotOffset)
		{
			var result = snapshotOffset;

			// Translation only happens within the same document; an offset from another document
			// is returned as it is.
			if ((parseData != null) && (parseData.Snapshot != null) && (result.Snapshot.Document == parseData.Snapshot.Document))
				result = result.TranslateTo(parseData.Snapshot, TextOffsetTrackingMode.Negative);
			
			return result;
		}
	}
}
