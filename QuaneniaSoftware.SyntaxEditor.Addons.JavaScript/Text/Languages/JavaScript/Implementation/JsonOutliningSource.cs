using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
using QuaneniaSoftware.Text.Languages.JavaScript;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining.Implementation;
using System;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation {
  /// <summary>
  /// Represents an <see cref="IOutliningSource"/> for JSON.
  /// </summary>
  public class JsonOutliningSource : RangeOutliningSourceBase {

    /// <summary>
    /// Arrays are marked as implementation nodes, unlike objects, so modes that collapse only
    /// implementation regions fold arrays and not objects.
    /// </summary>
    private static OutliningNodeDefinition arrayInitializerExpressionDefinition = new OutliningNodeDefinition("ArrayInitializerExpression") {
      IsImplementation = true 
    };
    private static OutliningNodeDefinition objectInitializerExpressionDefinition = new OutliningNodeDefinition("ObjectInitializerExpression");

    /// <summary>
    /// Initializes a new instance of the class.
    /// </summary>
    /// <param name="snapshot">The <see cref="ITextSnapshot"/> on which the source is based.</param>
    public JsonOutliningSource(ITextSnapshot snapshot) 
      : base(snapshot) {
    }

    /// <summary>
    /// Adds the nodes to the source.
    /// </summary>
    /// <param name="reader">The <see cref="ITextBufferReader"/> to use to retrieve element text.</param>
    /// <param name="startOffset">The start offset of the node.</param>
    /// <param name="endOffset">The end offset of the node.</param>
    /// <param name="definition">The <see cref="IOutliningNodeDefinition"/> for the node.</param>
    private void AddNodeCore(ITextBufferReader reader, int? startOffset, int? endOffset, IOutliningNodeDefinition definition) {
      // A missing or negative start, or no definition, adds nothing.
      if ((!startOffset.HasValue) || (startOffset.Value < 0) || (definition == null))
        return;
      // An end is used only when it lies within the buffer, or when no reader exists to check
      // against.
      if (endOffset.HasValue && ((reader == null) || (endOffset.Value <= reader.Length))) {
        // Empty or inverted ranges are skipped, for example start 10 and end 10.
        if (startOffset.Value >= endOffset.Value)
          return;

        this.AddNode(new TextRange(startOffset.Value, endOffset.Value),
   definition);
      }
      else {
        // With no usable end, such as an unclosed brace, an open node runs from the start to the
        // end of the document.
        this.AddOpenNode(startOffset.Value, definition);
      }
    }

    /// <summary>
    /// Adds the nodes from the specified <see cref="QuaneniaSoftware.Text.Languages.JavaScript.IJsonParseData"/> object.
    /// </summary>
    /// <param name="parseData">The <see cref="QuaneniaSoftware.Text.Languages.JavaScript.IJsonParseData"/> to use to retrieve AST information.</param>
    public virtual void AddNodesFromParseData(QuaneniaSoftware.Text.Languages.JavaScript.IJsonParseData parseData) {
      // Validate
      if (parseData == null)
        throw new ArgumentNullException("parseData");

      // Update nodes
      ITextBufferReader reader = (parseData.Snapshot != null) ? parseData.Snapshot.GetReader(0).BufferReader : null;
      // The reader may be null when the parse data has no snapshot; AddNodeCore then uses end
      // offsets without a bound check.
      this.AddNodesFromParseData(parseData, reader);
    }

    /// <summary>
    /// Adds the nodes from the specified <see cref="QuaneniaSoftware.Text.Languages.JavaScript.IJsonParseData"/> object.
    /// </summary>
    /// <param name="parseData">The <see cref="QuaneniaSoftware.Text.Languages.JavaScript.IJsonParseData"/> to use to retrieve AST information.</param>
    /// <param name="reader">An <see cref="ITextBufferReader" /> that can read the underlying source buffer.</param>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    protected void AddNodesFromParseData(QuaneniaSoftware.Text.Languages.JavaScript.IJsonParseData parseData, ITextBufferReader reader) {
      // Validate
      if (parseData == null)
        throw new ArgumentNullException("parseData");
      // A parse that produced no tree leaves the source empty.
      if (parseData.Ast != null)
        this.AddNodesRecursive(reader, parseData.Ast);
    }

    /// <summary>
    /// Iterates recursively through the specified AST node and its children to gather nodes.
    /// </summary>
    /// <param name="reader">An <see cref="ITextBufferReader" /> that can read the underlying source buffer.</param>
    /// <param name="astNode">The <see cref="IAstNode" /> to iterate through.</param>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "ast")]
    protected virtual void AddNodesRecursive(ITextBufferReader reader, IAstNode astNode) {
      // Validate
      if (astNode == null)
        return;

      // Add nodes
      switch (astNode.Id) {

        // The id match is backed by a type check, since a node with this id of another type is
        // ignored.
        case QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation.JavaScriptAstNodeId.ArrayInitializerExpression:
          var arrayInitializerExpression = astNode as QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation.ArrayInitializerExpression;
          if (arrayInitializerExpression != null)
            this.AddNodeCore(reader, arrayInitializerExpression.StartOffset, arrayInitializerExpression.EndOffset, arrayInitializerExpressionDefinition);
          break;

        case QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation.JavaScriptAstNodeId.ObjectInitializerExpression:
          var objectInitializerExpression = astNode as QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation.ObjectInitializerExpression;
          if (objectInitializerExpression != null)
            this.AddNodeCore(reader, objectInitializerExpression.StartOffset, objectInitializerExpression.EndOffset, objectInitializerExpressionDefinition);
          break;

      }

      // Iterate child nodes
      if (astNode.HasChildren)
        foreach (IAstNode childAstNode in astNode.Children)
          this.AddNodesRecursive(reader, childAstNode);
    }
  }
}
