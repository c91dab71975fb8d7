/*
 * Works out what an XML editing position is. The token under the offset is classified into a
 * context type with an initialization range. The start tag around the position is then scanned
 * backward for its name and attributes. The chain of enclosing elements comes from the parse tree
 * and from a bounded backward token walk. CreateContext runs these steps in a fixed order on one
 * shared reader, so each step starts where the previous one left it. The results become public
 * element and attribute contexts that share one prefix-to-URI dictionary, seeded with the schema
 * resolver's defaults and finally inverted into URI-to-prefix namespace declarations.
 */
namespace QuaneniaSoftware.Text.Languages.Xml.Implementation {
  using System.Collections.Generic;

  ///<summary>Creates <see cref="IXmlContext"/> instances.</summary>
  public class XmlContextFactory {
    /// <summary>
    /// Records a namespace declaration on the element. For "xmlns:ns" the value is stored under
    /// prefix "ns", the text after the six-character "xmlns:". Any other name, such as a bare
    /// "xmlns", stores the value under the empty-string key for the default namespace. Callers only
    /// pass names beginning with "xmlns", and a repeated prefix overwrites the earlier value.
    /// </summary>
    private static void AppendNamespaceDeclaration(XmlElementIntermediateContext elementContext, string attributeName, string attributeValue) {
      if (attributeName.StartsWith("xmlns:", System.StringComparison.Ordinal)) {
        string namespacePrefix = attributeName.Substring(6);
        elementContext.NamespaceDeclarations[namespacePrefix] = attributeValue;
      }
      else
        elementContext.NamespaceDeclarations[string.Empty] = attributeValue;
    }
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    private static void GetContainingAstNodeStack(List<XmlElementIntermediateContext> stack, QuaneniaSoftware.Text.Parsing.IAstNode node, TextSnapshotOffset snapshotOffset) {
      // Descends recursively toward the child that holds the offset and appends one context per
      // enclosing element, outermost first. The walk stops on a null node or once more than 100
      // contexts are collected, which bounds the recursion.
      if ((node == null) || (stack.Count > 100))
        return;
      // Only the compilation unit, elements and element content are descended through; any other
      // node kind ends the walk.
      switch (node.Id) {
        case QuaneniaSoftware.Text.Languages.Xml.Ast.Implementation.XmlAstNodeId.CompilationUnit:
        case QuaneniaSoftware.Text.Languages.Xml.Ast.Implementation.XmlAstNodeId.Element:
        case QuaneniaSoftware.Text.Languages.Xml.Ast.Implementation.XmlAstNodeId.ElementContent:
          var childNode = node.FindChildNode(snapshotOffset.Offset);
          var nodeAsElement = node as QuaneniaSoftware.Text.Languages.Xml.Ast.Implementation.Element;
          if (nodeAsElement != null) {
            // An element is an ancestor only when the offset lies in its content. From an element
            // the walk continues only into that content; a start tag or end tag child ends it.
            if ((childNode == null) || (childNode.Id != QuaneniaSoftware.Text.Languages.Xml.Ast.Implementation.XmlAstNodeId.ElementContent))
              return;

            // An element with no name or no start offset adds no context, but the walk still
            // continues into its content.
            if ((nodeAsElement.Name != null) && (nodeAsElement.StartOffset != null)) {
              // The name range skips the one-character "<". An element starting at offset 10 named
              // "root" gets the range 11 to 15.
              XmlElementIntermediateContext elementContext = new XmlElementIntermediateContext() {
                AstNode = node,
                StartTagNameSnapshotRange = new TextSnapshotRange(snapshotOffset.Snapshot, nodeAsElement.StartOffset.Value + 1, nodeAsElement.StartOffset.Value + 1 + nodeAsElement.Name.Length),
                PrefixedName = nodeAsElement.Name.Trim()
              };

              if (nodeAsElement.HasAttributes) {
                foreach (var attribute in nodeAsElement.Attributes) {
                  if (attribute != null) {
                    var attributeStartOffset = attribute.StartOffset;
                    var attributeEndOffset = attribute.EndOffset;
                    if ((attributeStartOffset != null) && (attributeEndOffset != null) && (attribute.Name != null)) {
                      var attributeName = attribute.Name.Trim();
                      // The name range starts at the attribute's start offset and spans the length
                      // of the trimmed name.
                      var attributeContext = new XmlAttributeIntermediateContext() {
                        NameSnapshotRange = new TextSnapshotRange(snapshotOffset.Snapshot, attribute.StartOffset.Value, attribute.StartOffset.Value + attributeName.Length),
                      };
                      elementContext.Attributes.Add(attributeContext);

                      // Check for a namespace declaration
                      if (attributeName.StartsWith("xmlns", System.StringComparison.Ordinal)) {
                        // A missing value is treated as empty, so the declaration is still
                        // recorded.
                        var attributeValue = (attribute.TextValue ?? string.Empty).Trim();
                        AppendNamespaceDeclaration(elementContext, attributeName, attributeValue);
                      }
                    }
                  }
                }
              }

              // The end tag range is set only when an end tag exists with both offsets; otherwise
              // it is left unset.
              if ((nodeAsElement.EndTag != null) && (nodeAsElement.EndTag.StartOffset != null) && (nodeAsElement.EndTag.EndOffset != null))
                elementContext.EndTagSnapshotRange = new TextSnapshotRange(snapshotOffset.Snapshot, nodeAsElement.EndTag.StartOffset.Value, nodeAsElement.EndTag.EndOffset.Value);

              stack.Add(elementContext);
            }
          }

          // The recursion continues into the content child found above.
          if (childNode != null)
            GetContainingAstNodeStack(stack, childNode, snapshotOffset);
          break;
      }
    }
    /// <summary>
    /// Builds the list of elements that enclose the reader position, outermost first. Tree
    /// ancestors come first. A backward token walk from the reader then finds unclosed start tags,
    /// and these replace the tail of the tree results from the first overlapping element on. The
    /// walk moves the reader.
    /// </summary>
    private static IList<XmlElementIntermediateContext> GetElementHierarchy(ITextSnapshotReader reader, IXmlParseData parseData) {
      var elementHierarchy = new List<XmlElementIntermediateContext>();

      // Use the AST if it exists
      var astNode = (parseData?.Ast);
      // With a parse tree, only two backward tag tokens are examined, since the tree supplies the
      // rest. Without a tree, up to 100 are examined.
      var maximumTokenSearchCount = (astNode != null ? 2 : 100);

      // The parse data may belong to an older snapshot than the reader's. Without parse data, the
      // reader's snapshot is used.
      var parseSnapshot = (parseData != null ? (ITextSnapshot)parseData.Snapshot : null);
      if (parseSnapshot == null)
        parseSnapshot = reader.Snapshot;

      var translatedParseSnapshot = parseSnapshot;

      // Tree offsets belong to the parse snapshot, so the reader offset is translated into it
      // first.
      if (parseData != null)
        GetContainingAstNodeStack(elementHierarchy, parseData.Ast, (new TextSnapshotOffset(reader.Snapshot, reader.Offset)).TranslateTo(translatedParseSnapshot));

      var tokensToProcess = new List<XmlElementIntermediateContext>();
      // Holds end-tag names seen during the backward walk that have not yet been matched to a
      // start tag.
      var stack = new Stack<string>();

      // The countdown is checked before each move, so skipped self-closing tags also count toward
      // the limit.
      while ((maximumTokenSearchCount-- > 0) && (reader.GoToPreviousTokenWithId(XmlTokenId.EndTagText, XmlTokenId.StartTagEnd))) {
        var token = reader.Token;
        if (token != null) {
          switch (reader.Token.Id) {
            case XmlTokenId.StartTagEnd:
              // When a self-closing tag end is found, skip back to the start of that tag
              if (token.Length == 2) {
                reader.GoToPreviousTokenWithId(XmlTokenId.StartTagStart);
                continue;
              }

              // Build a list of element definitions from the end of the token list to its start
              var elementContext = ScanElement(reader);

              // A start tag whose name equals the latest unmatched end tag was closed before the
              // position, so both are dropped. Walking back over "<a><b></b>", "b" is pushed,
              // start tag b pops it, and a is kept. A start tag that does not match is neither
              // kept nor popped. Kept tags are inserted at the front because the walk meets inner
              // tags first.
              if (stack.Count > 0) {
                if (stack.Peek() == elementContext.StartTagNameSnapshotRange.Text.Trim()) {
                  stack.Pop();
                  continue;
                }
              }

              // Only add if the stack is empty (or all stack definitions match)
              if (stack.Count == 0)
                tokensToProcess.Insert(0, elementContext);
              break;

            case XmlTokenId.EndTagText:
              // Add each end tag name to a stack (walking backward gives the end tag first)
              // so that end tags can be matched with their start tags
              stack.Push(reader.TokenText.Trim());
              break;
          }
        }
      }

      // Handle the situation where not all of the end tags were removed that have matching tags
      if (stack.Count > 0) {
        // Each unmatched end tag left over counts one collected start tag as closed. The same
        // number is removed from the innermost end of the list, capped at its size. With three
        // collected tags and one leftover end tag, the last one is removed.
        var count = System.Math.Min(tokensToProcess.Count, stack.Count);
        if (count > 0)
          tokensToProcess.RemoveRange(tokensToProcess.Count - count, count);
      }

      if (tokensToProcess.Count > 0) {
        var firstToProcess = tokensToProcess[0];
        // Translated so it can be compared with the tree offsets, which belong to the parse
        // snapshot.
        var firstToProcessRange = firstToProcess.StartTagNameSnapshotRange.TranslateTo(translatedParseSnapshot);

        int index = 0;
        // Finds the first tree element whose name starts at or after the first token-scanned
        // element; from there on the token results take over.
        for (; index < elementHierarchy.Count; index++) {
          if (elementHierarchy[index].StartTagNameSnapshotRange.StartOffset >= firstToProcessRange.StartOffset)
            break;
        }

        if (index < elementHierarchy.Count) {
          // Overlapping entries are paired by position, so each token-scanned context takes the
          // tree node and end tag range at the same depth. With tree [a, b, c] and tokens [c', d],
          // where c' sits at c's offset, index is 2 and c' takes c's node. The result is [a, b,
          // c', d].
          for (int i = index; i < elementHierarchy.Count; i++) {
            if ((i - index) >= tokensToProcess.Count)
              break;
            tokensToProcess[i - index].AstNode = elementHierarchy[i].AstNode;
            tokensToProcess[i - index].EndTagSnapshotRange = elementHierarchy[i].EndTagSnapshotRange;
          }

          // The overlapping tree entries are removed so the appended token results do not
          // duplicate them.
          elementHierarchy.RemoveRange(index, elementHierarchy.Count - index);
        }

        elementHierarchy.AddRange(tokensToProcess);
      }

      return elementHierarchy;
    }
    /// <summary>
    /// Converts the intermediate contexts into public element and attribute contexts on the
    /// context. A fresh dictionary seeded with the default mappings is passed to every constructor
    /// in order: hierarchy outermost first, then the target element, then the target attribute. Any
    /// entries those constructors add therefore reach later ones and the final declarations, while
    /// the caller's defaults are only read.
    /// </summary>
    private static void ResolveElementContexts(XmlContext context, IList<XmlElementIntermediateContext> elementHierarchy, XmlElementIntermediateContext targetElement, XmlAttributeIntermediateContext targetAttribute, IDictionary<string, string> defaultNamespacePrefixMappings) {
      if (context == null)
        return;

      var namespacePrefixMappings = new Dictionary<string, string>();
      if (defaultNamespacePrefixMappings != null) {
        foreach (var item in defaultNamespacePrefixMappings)
          namespacePrefixMappings[item.Key] = item.Value;
      }

      // With neither hierarchy nor target element, no element or attribute contexts are set and
      // only the defaults become declarations.
      if (((elementHierarchy != null) && (elementHierarchy.Count > 0)) || (targetElement != null)) {
        var elementContexts = new List<XmlElementContext>();

        if (elementHierarchy != null) {
          var allElementContexts = new List<IXmlElementContext>();
          foreach (XmlElementIntermediateContext item in elementHierarchy) {
            var itemToUse = new XmlElementContext(item, namespacePrefixMappings);
            allElementContexts.Add(itemToUse);
            elementContexts.Add(itemToUse);
          }

          // Set whenever a hierarchy list is given, even an empty one.
          context.ElementHierarchy = new System.Collections.ObjectModel.ReadOnlyCollection<IXmlElementContext>(allElementContexts);
        }

        if (targetElement != null) {
          var itemToUse = new XmlElementContext(targetElement, namespacePrefixMappings);
          context.TargetElement = itemToUse;
          elementContexts.Add(itemToUse);
        }

        var allAttributeContexts = new List<XmlAttributeContext>();
        foreach (XmlElementContext item in elementContexts) {
          if (item.Attributes.Count > 0) {
            foreach (XmlAttributeContext attribute in item.Attributes.Values)
              allAttributeContexts.Add(attribute);
          }
        }

        if (targetAttribute != null) {
          // The attribute is bound to TargetElement, which is assigned above only when a target
          // element was scanned.
          var attributeItemToUse = new XmlAttributeContext(targetAttribute, context.TargetElement, namespacePrefixMappings);
          context.TargetAttribute = attributeItemToUse;
          allAttributeContexts.Add(attributeItemToUse);
        }
      }

      // The inversion runs in every case, so the default mappings always reach the declarations.
      UpdateNamespaceDeclarations(context, namespacePrefixMappings);
    }
    /// <summary>
    /// Walks backward from the reader through one start tag and collects attribute names, last
    /// first, until the tag name or the tag's opening token is reached. For "xmlns" attributes, the
    /// value is read by peeking forward and then stepping back. When a name is found, the reader is
    /// left on the tag's start token, which is where the hierarchy walk continues.
    /// </summary>
    private static XmlElementIntermediateContext ScanElement(ITextSnapshotReader reader) {
      var tokenIdList = new[] { XmlTokenId.StartTagAttributeName, XmlTokenId.StartTagName, XmlTokenId.StartTagStart };
      var result = new XmlElementIntermediateContext();
      while (reader.GoToPreviousTokenWithId(tokenIdList)) {
        // Any other matched token is the tag name or the tag start, and either one ends the
        // attribute loop.
        if (reader.Token.Id != XmlTokenId.StartTagAttributeName)
          break;

        var attributeName = reader.TokenText.Trim();
        var attributeContext = new XmlAttributeIntermediateContext() { NameSnapshotRange = new TextSnapshotRange(reader.Snapshot, reader.Token.TextRange) };
        result.Attributes.Add(attributeContext);

        // Check for a namespace declaration
        if (attributeName.StartsWith("xmlns", System.StringComparison.Ordinal)) {
          // Scan forward to look for the attribute value
          var offset = reader.Offset;
          string attributeValue = null;
          try {
            // The forward search stops at the next attribute name or at the tag end, so another
            // attribute's value is not taken. Only value text yields a value.
            reader.GoToNextTokenWithId(XmlTokenId.StartTagAttributeName, XmlTokenId.StartTagAttributeValueText, XmlTokenId.StartTagEnd);
            attributeValue = (reader.Token.Id == XmlTokenId.StartTagAttributeValueText ? reader.TokenText.Trim() : null);
          }
          finally {
            // Position the reader back at the attribute location
            while (reader.Offset > offset)
              reader.ReadTokenReverse();
          }

          // A namespace attribute without value text is listed but declares nothing.
          if (attributeValue != null)
            AppendNamespaceDeclaration(result, attributeName, attributeValue);
        }
      }

      // A tag start reached without a name, such as a bare "<", gets an empty name range at that
      // token's end.
      switch (reader.Token.Id) {
        case XmlTokenId.StartTagName:
          result.StartTagNameSnapshotRange = new TextSnapshotRange(reader.Snapshot, reader.Token.TextRange);
          // Moves onto the tag start so that later backward searches begin before this tag.
          reader.GoToPreviousTokenWithId(XmlTokenId.StartTagStart);
          break;
        default:
          result.StartTagNameSnapshotRange = new TextSnapshotRange(reader.Snapshot, reader.Token.EndOffset);
          break;
      }

      return result;
    }
    private static void UpdateNamespaceDeclarations(XmlContext context, IDictionary<string, string> namespacePrefixMappings) {
      var namespaceDeclarations = new Dictionary<string, string>();

      foreach (var namespacePrefix in namespacePrefixMappings.Keys) {
        var namespaceUri = namespacePrefixMappings[namespacePrefix];
        namespaceDeclarations[namespaceUri] = namespacePrefix;
      }

      context.NamespaceDeclarations = namespaceDeclarations;
    }
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    private static XmlAttributeIntermediateContext UpdateTypeAndTextRange(ITextSnapshotReader reader, XmlContext context) {
      XmlAttributeIntermediateContext targetAttribute = null;
      if (reader.Token != null) {
        switch (reader.Token.Id) {
          case -1:
          case XmlTokenId.CommentText:
          case XmlTokenId.Default:
          case XmlTokenId.Identifier:
          case XmlTokenId.Whitespace:
          case XmlTokenId.Entity:
          case XmlTokenId.EndTagStartDelimiter:
          case XmlTokenId.EndTagStart:
          case XmlTokenId.StartTagStartDelimiter:
          case XmlTokenId.StartTagStart:
            // Positions outside any tag part are Default. Inside a Default or Identifier token,
            // rather than at its start, the range covers that token.
            context.Type = XmlContextType.Default;
            if (((reader.Token.Id == XmlTokenId.Default) || (reader.Token.Id == XmlTokenId.Identifier)) && (!reader.IsAtTokenStart))
              context.InitializationSnapshotRange = new TextSnapshotRange(reader.Snapshot, reader.Token.TextRange);
            else if (reader.IsAtTokenStart) {
              // At the start of a token right after "<" or "</", a tag name is being typed. The
              // range runs from the delimiter's end to the position, and the reader steps back
              // onto the delimiter. CreateContext checks for the start delimiter to skip scanning
              // a target element.
              var previousToken = reader.PeekTokenReverse();
              if ((previousToken != null) && (previousToken.Id == XmlTokenId.StartTagStartDelimiter)) {
                context.Type = XmlContextType.StartTagName;
                context.InitializationSnapshotRange = new TextSnapshotRange(reader.Snapshot, new TextRange(previousToken.EndOffset, (int)context.SnapshotOffset));
                reader.ReadTokenReverse();
              }
              else if ((previousToken != null) && (previousToken.Id == XmlTokenId.EndTagStartDelimiter)) {
                context.Type = XmlContextType.EndTagName;
                context.InitializationSnapshotRange = new TextSnapshotRange(reader.Snapshot, new TextRange(previousToken.EndOffset, (int)context.SnapshotOffset));
                reader.ReadTokenReverse();
              }
              else
                context.InitializationSnapshotRange = new TextSnapshotRange(context.SnapshotOffset);
            }
            else
              context.InitializationSnapshotRange = new TextSnapshotRange(context.SnapshotOffset);
            break;
          case XmlTokenId.EndTagText:
            context.Type = XmlContextType.EndTagName;
            context.InitializationSnapshotRange = new TextSnapshotRange(reader.Snapshot, reader.Token.TextRange);
            break;
          case XmlTokenId.EndTagEnd:
            // When at the start of the end tag's closing delimiter (e.g. </Element^>), use the preceding end tag name
            if (reader.IsAtTokenStart) {
              reader.ReadTokenReverse();
              if ((reader.Token != null) && (reader.Token.Id == XmlTokenId.EndTagText)) {
                context.Type = XmlContextType.EndTagName;
                context.InitializationSnapshotRange = new TextSnapshotRange(reader.Snapshot, reader.Token.TextRange);
              }
            }
            break;
          case XmlTokenId.StartTagName:
            context.Type = XmlContextType.StartTagName;
            context.InitializationSnapshotRange = new TextSnapshotRange(reader.Snapshot, reader.Token.TextRange);
            break;
          case XmlTokenId.StartTagAttributeName:
            context.Type = XmlContextType.StartTagAttributeName;
            context.InitializationSnapshotRange = new TextSnapshotRange(reader.Snapshot, reader.Token.TextRange);
            targetAttribute = new XmlAttributeIntermediateContext() { NameSnapshotRange = new TextSnapshotRange(reader.Snapshot, reader.Token.TextRange) };
            break;
          case XmlTokenId.StartTagAttributeValueStart:
            if (reader.IsAtTokenStart) {
              // When ^= move to previous and check
              reader.ReadTokenReverse();
              // Only an attribute name directly before makes this an attribute-name context;
              // otherwise neither type nor range is set here.
              if ((reader.Token != null) && (reader.Token.Id == XmlTokenId.StartTagAttributeName)) {
                context.Type = XmlContextType.StartTagAttributeName;
                context.InitializationSnapshotRange = new TextSnapshotRange(reader.Snapshot, reader.Token.TextRange);
                targetAttribute = new XmlAttributeIntermediateContext() { NameSnapshotRange = new TextSnapshotRange(reader.Snapshot, reader.Token.TextRange) };
              }
            }
            break;
          case XmlTokenId.StartTagAttributeValueText:
          case XmlTokenId.StartTagAttributeValueEnd:
            // At the closing quote (="ab^"), the value text is the token before it; a value with no
            // text (="^") gets an empty range at the closing quote.
            if (reader.Token.Id == XmlTokenId.StartTagAttributeValueEnd) {
              context.InitializationSnapshotRange = new TextSnapshotRange(reader.Snapshot, reader.Token.StartOffset);
              if (reader.PeekTokenReverse().Id == XmlTokenId.StartTagAttributeValueText)
                reader.GoToPreviousToken();
            }

            if (reader.Token.Id == XmlTokenId.StartTagAttributeValueText) {
              reader.GoToCurrentTokenStart();
              // The range is clamped to the end of the line where the value starts, so a value
              // spanning lines covers only its first line.
              context.InitializationSnapshotRange = new TextSnapshotRange(reader.Snapshot, reader.Token.StartOffset, System.Math.Min(reader.Token.EndOffset, reader.SnapshotLine.EndOffset));
            }

            // Two steps back, plus one more over a StartTagText token, reach the attribute that
            // owns the value, which becomes the target. If no attribute name is found there, the
            // position counts as other start-tag text.
            if (reader.GoToPreviousToken() && reader.GoToPreviousToken()) {
              if (reader.Token.Id == XmlTokenId.StartTagText)
                reader.GoToPreviousToken();

              if (reader.Token.Id == XmlTokenId.StartTagAttributeName)
                targetAttribute = new XmlAttributeIntermediateContext() { NameSnapshotRange = new TextSnapshotRange(reader.Snapshot, reader.Token.TextRange) };
            }

            context.Type = (targetAttribute == null ? XmlContextType.StartTagOther : XmlContextType.StartTagAttributeValue);
            break;
          case XmlTokenId.StartTagText:
          case XmlTokenId.StartTagEnd:
            // Determine whether an attribute name may be entered at this position
            var validState = true;
            // Decides whether an attribute name may be typed here. "<a ^>" is valid and gets an
            // empty attribute-name range. "<a x^>" targets attribute x. "<a^>" is invalid and
            // becomes a start-tag name because the position ends the name. "<a x=\"v\"^>" is
            // invalid and becomes other start-tag text.
            if ((reader.Token.Id == XmlTokenId.StartTagText) && (reader.IsAtTokenStart) && (reader.PeekTokenReverse().Id != XmlTokenId.StartTagAttributeName))
              validState = false;
            else if (reader.Token.Id == XmlTokenId.StartTagEnd) {
              var tagTokenId = reader.PeekTokenReverse().Id;
              if ((tagTokenId != XmlTokenId.StartTagText) && (tagTokenId != XmlTokenId.StartTagAttributeName))
                validState = false;
            }

            // Move to the previous token
            reader.GoToPreviousToken();

            // Directly after the tag start, the range runs from the tag start's end to the
            // position as the tag name.
            if (reader.Token.Id == XmlTokenId.StartTagStart) {
              context.Type = XmlContextType.StartTagName;
              context.InitializationSnapshotRange = new TextSnapshotRange(reader.Snapshot, reader.Token.EndOffset, context.SnapshotOffset.Offset);
            }
            else if ((reader.Token.Id == XmlTokenId.StartTagName) && (context.SnapshotOffset.Offset == reader.Token.EndOffset)) {
              // The offset is immediately after the element name
              context.Type = XmlContextType.StartTagName;
              context.InitializationSnapshotRange = new TextSnapshotRange(reader.Snapshot, reader.Token.TextRange);
            }
            else if (validState) {
              context.Type = XmlContextType.StartTagAttributeName;
              if (reader.Token.Id == XmlTokenId.StartTagAttributeName) {
                context.InitializationSnapshotRange = new TextSnapshotRange(reader.Snapshot, reader.Token.TextRange);
                targetAttribute = new XmlAttributeIntermediateContext() { NameSnapshotRange = new TextSnapshotRange(reader.Snapshot, reader.Token.TextRange) };
              }
              else
                context.InitializationSnapshotRange = new TextSnapshotRange(context.SnapshotOffset);
            }
            else {
              // Positions inside the tag where neither a name nor an attribute name fits fall back
              // to other start-tag text.
              context.Type = XmlContextType.StartTagOther;
              context.InitializationSnapshotRange = new TextSnapshotRange(context.SnapshotOffset);
            }
            break;
        }
      }

      return targetAttribute;
    }

    /// <summary>Creates an <see cref="IXmlContext"/> at the specified position in the <see cref="ITextSnapshot"/>.</summary>
    /// <param name="snapshotOffset">A <see cref="TextSnapshotOffset"/> instance in the <see cref="ITextSnapshot"/> to create the context from.</param>
    /// <returns>An <see cref="IXmlContext"/> for the specified position.</returns>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    public IXmlContext CreateContext(TextSnapshotOffset snapshotOffset) {
      // Make sure the code document is valid
      var document = (snapshotOffset.Snapshot.Document as ICodeDocument);
      // Returns null when the snapshot's document is not a code document or no reader is
      // available.
      if (document == null)
        return null;

      // Get the reader
      var reader = snapshotOffset.Snapshot.GetReader(snapshotOffset.Offset);
      if (reader == null)
        return null;

      // Get the schema resolver from the language
      var language = reader.Language;

      // The schema resolver is optional. Without one, no default prefix mappings are applied.
      IXmlSchemaResolver schemaResolver = null;
      if (language != null)
        schemaResolver = language.GetService<IXmlSchemaResolver>();

      var context = new XmlContext(snapshotOffset, schemaResolver);

      // Determine the context type and initial ranges to scan
      XmlAttributeIntermediateContext targetAttribute = UpdateTypeAndTextRange(reader, context);

      XmlElementIntermediateContext targetElement = null;
      // For positions inside a start tag, the reader first moves forward to the tag end, or to
      // where the next tag starts if the tag is unterminated. This lets ScanElement collect the
      // whole tag backward, including attributes after the position.
      switch (context.Type) {
        case XmlContextType.StartTagName:
        case XmlContextType.StartTagDefault:
        case XmlContextType.StartTagAttributeName:
        case XmlContextType.StartTagAttributeValue:
        case XmlContextType.StartTagOther:
          if (reader.Token != null) {
            // A reader left on "<" by the tag-name case has no tag to scan yet, so no target
            // element is built.
            if (reader.Token.Id == XmlTokenId.StartTagStartDelimiter) {
              break;
            }
            else if (reader.Token.Id != XmlTokenId.StartTagEnd)
              reader.GoToNextTokenWithId(XmlTokenId.StartTagEnd, XmlTokenId.StartTagNextTagStartDelimiter);
          }
          // Scanning leaves the reader before the target's name and attributes, so the hierarchy
          // walk that follows does not include the target itself.
          targetElement = ScanElement(reader);
          break;
      }

      // Determine element hierarchy
      var elementHierarchy = GetElementHierarchy(reader, document.ParseData as IXmlParseData);

      // Resolve the element and attribute contexts
      ResolveElementContexts(context, elementHierarchy, targetElement, targetAttribute, schemaResolver?.DefaultNamespacePrefixMappings);
      // The context is returned even when no type case matched the token.
      return context;
    }
  }
}
