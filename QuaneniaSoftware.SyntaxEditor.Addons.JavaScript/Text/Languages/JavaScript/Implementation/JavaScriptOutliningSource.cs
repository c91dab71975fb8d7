/*
 * Builds outlining (folding) nodes for JavaScript function bodies by walking the parsed syntax
 * tree. The walk starts at the root's children and goes all the way down, adding one node for each
 * function declaration or function expression that has a body. AddNodesFromParseData gets a buffer
 * reader from the parse data's snapshot, when there is one, and passes it through the recursive
 * walk to AddNodeCore. AddNodeCore may pull a node's start back across whitespace to a line break,
 * then adds either a closed range or an open node.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Languages.JavaScript;
using QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining.Implementation;
namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation
{
public class JavaScriptOutliningSource:RangeOutliningSourceBase
  {
    /// <summary>
    /// Static, so every instance shares it; only declaration nodes are flagged as implementation,
    /// while expression nodes use the plain definition below.
    /// </summary>
    private static OutliningNodeDefinition functionDeclarationDefinition=new OutliningNodeDefinition("FunctionDeclaration"){
      IsImplementation=true
    };

    private static OutliningNodeDefinition functionExpressionDefinition=new OutliningNodeDefinition("FunctionExpression");

    public JavaScriptOutliningSource(ITextSnapshot snapshot):base(snapshot)
    {
    }

    private void AddNode(ITextBufferReader reader,FunctionDeclaration astNode)
    {
      FunctionBody body=astNode.Body;
      if(body!=null)
      {
        AddNodeCore(reader,body.StartOffset,body.EndOffset,functionDeclarationDefinition);
      }
    }

    private void AddNode(ITextBufferReader reader,FunctionExpression astNode)
    {
      FunctionBody body=astNode.Body;
      if(body!=null)
      {
        AddNodeCore(reader,body.StartOffset,body.EndOffset,functionExpressionDefinition);
      }
    }

    /// <summary>
    /// Without a reader, no whitespace scan and no end-bound check happen, so the given offsets are
    /// used as they are.
    /// </summary>
    private void AddNodeCore(ITextBufferReader reader,int? startOffset,int? endOffset,IOutliningNodeDefinition definition)
    {
      // A missing or negative start, or no definition, adds nothing at all.
      if(!startOffset.HasValue||startOffset.Value<0||definition==null)
        return;
      if(reader!=null)
      {
        if(startOffset.Value>=reader.Length)
          return;
        reader.Offset=startOffset.Value;
        // Scans backward from the body start over whitespace only; on each '\n' read, the start
        // becomes the reader's offset after that read, so a brace on its own line folds from the
        // preceding line break, while "f() {" leaves the start unchanged after hitting ')'.
        while(!reader.IsAtStart)
        {
          char c=reader.ReadReverse();
          if(!char.IsWhiteSpace(c))
          {
            break;
          }
          if(c=='\n')
          {
            startOffset=new int?(reader.Offset);
          }
        }
      }
      // A closed range needs a known end that lies within the buffer; otherwise the node is added
      // open from the start offset.
      if(endOffset.HasValue&&(reader==null||endOffset.Value<=reader.Length))
      {
        // Empty or inverted ranges are dropped rather than added.
        if(startOffset.Value>=endOffset.Value)
          return;
        AddNode(new TextRange(startOffset.Value,endOffset.Value),definition);
      }
      else
        AddOpenNode(startOffset.Value,definition);
    }

    public virtual void AddNodesFromParseData(IJavaScriptParseData parseData)
    {
      if(parseData==null)
        throw new ArgumentNullException("parseData");
      // Reads from offset 0 of the snapshot; with no snapshot the reader is null and AddNodeCore
      // skips its reader-based adjustments.
      ITextBufferReader reader=(parseData.Snapshot!=null)?parseData.Snapshot.GetReader(0).BufferReader:null;
      AddNodesFromParseData(parseData,reader);
    }

    [SuppressMessage("Microsoft.Design","CA1011:ConsiderPassingBaseTypesAsParameters")]
    protected void AddNodesFromParseData(IJavaScriptParseData parseData,ITextBufferReader reader)
    {
      if(parseData==null)
        throw new ArgumentNullException("parseData");
      // The root node itself is never examined, only its descendants.
      if(parseData.Ast!=null)
      {
        foreach(IAstNode astNode in parseData.Ast.Children)
        {
          AddNodesRecursive(reader,astNode);
        }
      }
    }

    [SuppressMessage("Microsoft.Maintainability","CA1502:AvoidExcessiveComplexity")][SuppressMessage("Microsoft.Naming","CA1704:IdentifiersShouldBeSpelledCorrectly",MessageId="ast")]
    protected virtual void AddNodesRecursive(ITextBufferReader reader,IAstNode astNode)
    {
      if(astNode==null)
        return;
      // Only these two node kinds produce outlining nodes; all others are just recursed into.
      switch(astNode.Id)
      {
      case JavaScriptAstNodeId.FunctionDeclaration:
        FunctionDeclaration functionDeclaration=astNode as FunctionDeclaration;
        if(functionDeclaration!=null)
        {
          AddNode(reader,functionDeclaration);
        }
        break;
      case JavaScriptAstNodeId.FunctionExpression:
        FunctionExpression functionExpression=astNode as FunctionExpression;
        if(functionExpression!=null)
        {
          AddNode(reader,functionExpression);
        }
        break;
      }
      // Recursion continues below function nodes too, so nested functions get their own nested
      // outlining nodes.
      if(astNode.HasChildren)
      {
        foreach(IAstNode childNode in astNode.Children)
        {
          AddNodesRecursive(reader,childNode);
        }
      }
    }
  }
}
