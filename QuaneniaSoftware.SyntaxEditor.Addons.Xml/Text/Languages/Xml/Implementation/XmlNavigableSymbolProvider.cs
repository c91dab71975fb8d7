using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Languages.Xml.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.Xml.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;

namespace QuaneniaSoftware.Text.Languages.Xml.Implementation {

	/// <summary>
	/// Provides navigable symbols for XML language syntax.
	/// </summary>
	public class XmlNavigableSymbolProvider : INavigableSymbolProvider {
		
		/// <summary>
		/// Adds XML attribute symbols found relative to a parent element symbol using an AST node.
		/// </summary>
		/// <param name="symbols">The <see cref="IList{T}"/> containing the zero or more symbols to add.</param>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/> from which the symbols are obtained.</param>
		/// <param name="astNode">The <see cref="IAstNode"/> from which the symbols are obtained, or <see langword="null"/>.</param>
		/// <param name="elementSymbol">The element symbol.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void AddAttributeSymbolsFromAst(IList<INavigableSymbol> symbols, ITextSnapshot snapshot, IAstNode astNode, INavigableSymbol elementSymbol) {
			// Both a parse tree and a chosen element are needed; with either missing nothing is
			// added and the list stays as it was.
			if ((astNode != null) && (elementSymbol != null)) {
				// Our lookup needs to find the element itself, not its parent
				astNode = astNode.FindDescendantNode(elementSymbol.NavigationSnapshotOffset?.Offset ?? elementSymbol.SnapshotRange.StartOffset);
				// The offset lookup can land on a non-element node, such as text or a comment, in
				// which case no attribute symbols are produced.
				if ((astNode != null) && (astNode.Id == XmlAstNodeId.Element)) {
					var element = astNode as Element;

					if (element != null) {
						// The element itself comes first at level 0 so its attributes, at level 1,
						// appear nested beneath it in the drop-down.
						var symbol = this.CreateElementSymbol(element, snapshot, 0);
						if (symbol != null)
							symbols.Add(symbol);

						if (element.HasAttributes) {
							foreach (var attribute in element.Attributes) {
								if (attribute != null) {
									symbol = this.CreateAttributeSymbol(attribute, snapshot, 1);
									if (symbol != null)
										symbols.Add(symbol);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds child element XML symbols found directly below an AST node.
		/// </summary>
		/// <param name="symbols">The <see cref="IList{T}"/> containing the zero or more symbols to add.</param>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/> from which the symbols are obtained.</param>
		/// <param name="astNode">The <see cref="IAstNode"/> from which the symbols are obtained, or <see langword="null"/>.</param>
		/// <param name="elementStack">A list containing the elements of the current element stack, or <see langword="null"/>.</param>
		/// <param name="level">The current level.</param>
		/// <param name="maxLevel">The last level to process.</param>
		private void AddChildElementSymbolsFromAst(IList<INavigableSymbol> symbols, ITextSnapshot snapshot, IAstNode astNode, List<Element> elementStack, int level, int maxLevel) {
			// The switch below only descends into the compilation unit or an element's content;
			// any other node type adds nothing.
			if (astNode != null) {
				IEnumerable<IAstNode> nodesToProcess = null;
				switch (astNode.Id) {
					// CompilationUnit
					//
					case XmlAstNodeId.CompilationUnit:
						var astCompilationUnit = astNode as CompilationUnit;
						if ((astCompilationUnit != null) && (astCompilationUnit.HasNodes))
							nodesToProcess = astCompilationUnit.Nodes;
						break;

					// Element
					//
					case XmlAstNodeId.Element:
						var element = astNode as Element;
						if ((element != null) && (element.Content != null) && (element.Content.HasNodes))
							nodesToProcess = element.Content.Nodes;
						break;
				}

				// Determine which nodes to process
				if (nodesToProcess != null) {

					// Process all the matched nodes
					foreach (var childNode in nodesToProcess) {
						if (childNode != null) {
							if (childNode.Id == XmlAstNodeId.Element) {
								var element = childNode as Element;
								if (element != null) {
									var symbol = this.CreateElementSymbol(element, snapshot, level);
									if (symbol != null)
										symbols.Add(symbol);

									// Recursion stops at maxLevel, so with maxLevel 1 from the
									// compilation unit only top-level elements and their direct
									// children are listed.
									if (level < maxLevel) {
										// With an element stack, only the element on the caret's
										// path is expanded at each level, so siblings appear but
										// their subtrees stay collapsed; with no stack every
										// element is expanded up to maxLevel.
										if ((elementStack == null) || (elementStack[level] == element))
											this.AddChildElementSymbolsFromAst(symbols, snapshot, element, elementStack, level + 1, maxLevel);
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds an XML element symbol found at a specified offset using an AST node.
		/// </summary>
		/// <param name="symbols">The <see cref="IList{T}"/> containing the zero or more symbols to add.</param>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/> from which the symbols are obtained.</param>
		/// <param name="snapshotOffset">The snapshot offset from which the symbols are obtained.</param>
		/// <param name="astNode">The <see cref="IAstNode"/> from which the symbols are obtained, or <see langword="null"/>.</param>
		private void AddElementSymbolsFromAst(IList<INavigableSymbol> symbols, ITextSnapshot snapshot, TextSnapshotOffset snapshotOffset, IAstNode astNode) {
			if (astNode != null) {
				// The parse snapshot can be absent, so the caret's own snapshot is used instead.
				if (snapshot == null)
					snapshot = snapshotOffset.Snapshot;
				// The caret offset is moved into the parsed snapshot so the tree lookup matches
				// text the parser actually saw; Negative tracking keeps it before text inserted at
				// that spot.
				if (snapshot.Document == snapshotOffset.Snapshot.Document)
					snapshotOffset = snapshotOffset.TranslateTo(snapshot, TextOffsetTrackingMode.Negative);
				// If no descendant contains the offset, the walk starts from the root node.
				astNode = astNode.FindDescendantNode(snapshotOffset) ?? astNode;
				List<Element> elementStack = null;

				// Walking from the innermost node up to the root, each element is inserted at
				// index 0, so the stack ends ordered root first, caret element last.
				while (astNode != null) {
					switch (astNode.Id) {
						// Process a compilation unit
						//
						case XmlAstNodeId.CompilationUnit:
							// Reaching the compilation unit without having passed any element
							// means the caret is outside every element, so only the top two levels
							// are listed.
							if (elementStack == null) {
								this.AddChildElementSymbolsFromAst(symbols, snapshot, astNode, null, 0, 1);
								return;
							}
							break;

						// Process an element
						//
						case XmlAstNodeId.Element:
							var element = astNode as Element;
							if (element != null) {
								if (elementStack == null)
									elementStack = new List<Element>();
								elementStack.Insert(0, element);
							}
							break;
					}

					// Try next ancestor
					astNode = astNode.Parent;
				}

				// Render XML symbols using element stack
				if (elementStack != null) {
					// Index 0 is the outermost element containing the caret, which becomes the
					// level 0 symbol.
					var rootElement = elementStack[0];

					// Create root symbol
					var symbol = this.CreateElementSymbol(rootElement, snapshot, 0);
					if (symbol != null)
						symbols.Add(symbol);

					// Create children symbols recursively
					this.AddChildElementSymbolsFromAst(symbols, snapshot, rootElement, elementStack, 1, elementStack.Count);
				}
			}
		}

		/// <summary>
		/// Creates an XML attribute symbol.
		/// </summary>
		/// <param name="astNode">The <see cref="ElementAttribute"/> from which the symbol will be created, or <see langword="null"/>.</param>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/> from which the symbol will be created, or <see langword="null"/>.</param>
		/// <param name="hierarchyLevel">The hierarchy level to use.</param>
		/// <returns>An <see cref="INavigableSymbol"/> or <see langword="null"/> if one can't be created.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="astNode"/> is <see langword="null"/>.</exception>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId="QuaneniaSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation.HtmlContentProvider.Escape(System.String)")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="ast")]
		protected virtual INavigableSymbol CreateAttributeSymbol(ElementAttribute astNode, ITextSnapshot snapshot, int hierarchyLevel) {
			if (astNode == null)
				throw new ArgumentNullException("astNode");

			// A missing name shows as "?" so the entry still has text.
			var name = (astNode.Name ?? "?").Trim();
			var symbol = new NavigableSymbol {
				HierarchyLevel = Math.Max(0, hierarchyLevel)
			};
			if (astNode.StartOffset != null) {
				// Navigation lands on the first character of the attribute name.
				symbol.NavigationSnapshotOffset = new TextSnapshotOffset(snapshot, astNode.StartOffset.Value);
				if (astNode.EndOffset != null)
					symbol.SnapshotRange = new TextSnapshotRange(snapshot, astNode.StartOffset.Value, astNode.EndOffset.Value);
			}
			// The name is escaped because the content is HTML and a name could contain markup
			// characters.
			symbol.ContentProvider = new HtmlContentProvider(@"<img src=""resource:XmlAttribute"" align=""absbottom"" /> " + HtmlContentProvider.Escape(name));
			return symbol;
		}

		/// <summary>
		/// Creates an XML element symbol.
		/// </summary>
		/// <param name="astNode">The <see cref="Element"/> from which the symbol will be created, or <see langword="null"/>.</param>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/> from which the symbol will be created, or <see langword="null"/>.</param>
		/// <param name="hierarchyLevel">The hierarchy level to use.</param>
		/// <returns>An <see cref="INavigableSymbol"/> or <see langword="null"/> if one can't be created.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="astNode"/> is <see langword="null"/>.</exception>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId="QuaneniaSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation.HtmlContentProvider.Escape(System.String)")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="ast")]
		protected virtual INavigableSymbol CreateElementSymbol(Element astNode, ITextSnapshot snapshot, int hierarchyLevel) {
			if (astNode == null)
				throw new ArgumentNullException("astNode");

			var name = (astNode.Name ?? "?").Trim();
			var symbol = new NavigableSymbol {
				HierarchyLevel = Math.Max(0, hierarchyLevel)
			};
			if (astNode.StartOffset != null) {
				// The +1 skips the opening '<', so navigating puts the caret on the element name;
				// for a tag starting at 10 the caret goes to 11.
				symbol.NavigationSnapshotOffset = new TextSnapshotOffset(snapshot, astNode.StartOffset.Value + 1);
				if (astNode.EndOffset != null)
					symbol.SnapshotRange = new TextSnapshotRange(snapshot, astNode.StartOffset.Value, astNode.EndOffset.Value);
			}
			symbol.ContentProvider = new HtmlContentProvider(@"<img src=""resource:XmlTag"" align=""absbottom"" /> " + HtmlContentProvider.Escape(name));
			return symbol;
		}

		/// <summary>
		/// Gets a set of XML symbols from the specified session.
		/// </summary>
		/// <param name="context">The <see cref="INavigableRequestContext"/> the symbol provider is being asked to provide symbols for.</param>
		/// <param name="snapshotOffset">The <see cref="TextSnapshotOffset"/> associated with symbol determination.</param>
		/// <param name="parentSymbol">An <see cref="INavigableSymbol"/> that primarily indicates from where attribute symbols should be determined.  This value may be <see langword="null"/>.</param>
		/// <returns>An <see cref="INavigableSymbolSet"/> containing zero or more symbols.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="context"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="snapshotOffset"/> is deleted.</exception>
		public virtual INavigableSymbolSet GetSymbols(INavigableRequestContext context, TextSnapshotOffset snapshotOffset, INavigableSymbol parentSymbol) {
			if (context == null)
				throw new ArgumentNullException("context");
			// A deleted offset has no position to resolve against the parse tree.
			if (snapshotOffset.IsDeleted)
				throw new ArgumentOutOfRangeException("snapshotOffset");

			// We only support goto symbols
			if (context == NavigableRequestContexts.NavigableSymbolSelector) {
				var codeDocument = snapshotOffset.Snapshot.Document as ICodeDocument;
				if (codeDocument != null) {
					var xmlParseData = codeDocument.ParseData as IXmlParseData;
					if ((xmlParseData != null) && (xmlParseData.Ast != null)) {
						var symbols = new List<INavigableSymbol>();

						// With a parent symbol the drop-down is asking for that element's
						// attributes; otherwise it wants the element hierarchy around the caret.
						if (parentSymbol != null)
							this.AddAttributeSymbolsFromAst(symbols, xmlParseData.Snapshot ?? snapshotOffset.Snapshot, xmlParseData.Ast, parentSymbol);
						else
							this.AddElementSymbolsFromAst(symbols, xmlParseData.Snapshot, snapshotOffset, xmlParseData.Ast);

						var symbolSet = new NavigableSymbolSet(symbols);
						// Element sets are marked partial because only the caret's branch is fully
						// expanded.
						symbolSet.IsPartial = (parentSymbol == null);

						return symbolSet;
					}
				}
			}

			// Other request contexts, or a document not yet parsed as XML, get an empty set rather
			// than null.
			return new NavigableSymbolSet();
		}
	}
}
