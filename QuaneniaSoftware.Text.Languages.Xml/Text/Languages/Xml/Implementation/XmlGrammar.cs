namespace QuaneniaSoftware.Text.Languages.Xml.Implementation {
	using QuaneniaSoftware.Products.Text.Addons.Xml;
	using QuaneniaSoftware.Text.Implementation;
	using QuaneniaSoftware.Text.Lexing;
	using QuaneniaSoftware.Text.Lexing.Implementation;
	using QuaneniaSoftware.Text.Languages.Xml.Ast;
	using QuaneniaSoftware.Text.Languages.Xml.Ast.Implementation;
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Parsing.Implementation;
	using QuaneniaSoftware.Text.Parsing.LLParser;
	using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
	using QuaneniaSoftware.Text.Utility;
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using System.Text;
	using LLParser = QuaneniaSoftware.Products.Text.LLParser;

	/// <summary>
	/// Represents an LL(k) grammar for XML.
	/// </summary>
	public class XmlGrammar : Grammar {

		/// <overloads>
		/// Initializes a new instance of the <see cref="XmlGrammar"/> class.
		/// </overloads>
		/// <summary>
		/// Initializes a new instance of the <see cref="XmlGrammar"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		[SuppressMessage("Microsoft.Performance", "CA1809:AvoidExcessiveLocals")]
		public XmlGrammar()
			: base("XML") {

			// Initialize the terminals
			XmlTokenId tokenId = new XmlTokenId();
			// Each ErrorAlias is the terminal's display name in "expected" parse error messages.
			Terminal cDataEnd = new Terminal(XmlTokenId.CDataEnd, tokenId.GetKey(XmlTokenId.CDataEnd)) { ErrorAlias = SR.GetString(SRName.TerminalCDataEndDelimiterErrorAlias) };
			Terminal cDataStart = new Terminal(XmlTokenId.CDataStart, tokenId.GetKey(XmlTokenId.CDataStart)) { ErrorAlias = SR.GetString(SRName.TerminalCDataStartDelimiterErrorAlias) };
			Terminal cDataText = new Terminal(XmlTokenId.CDataText, tokenId.GetKey(XmlTokenId.CDataText)) { ErrorAlias = SR.GetString(SRName.TerminalCDataTextErrorAlias) };
			Terminal commentEnd = new Terminal(XmlTokenId.CommentEnd, tokenId.GetKey(XmlTokenId.CommentEnd)) { ErrorAlias = SR.GetString(SRName.TerminalCommentEndDelimiterErrorAlias) };
			Terminal commentStart = new Terminal(XmlTokenId.CommentStart, tokenId.GetKey(XmlTokenId.CommentStart)) { ErrorAlias = SR.GetString(SRName.TerminalCommentStartDelimiterErrorAlias) };
			Terminal commentText = new Terminal(XmlTokenId.CommentText, tokenId.GetKey(XmlTokenId.CommentText)) { ErrorAlias = SR.GetString(SRName.TerminalCommentTextErrorAlias) };
			Terminal endTagEnd = new Terminal(XmlTokenId.EndTagEnd, tokenId.GetKey(XmlTokenId.EndTagEnd)) { ErrorAlias = SR.GetString(SRName.TerminalEndTagEndDelimiterErrorAlias) };
			Terminal endTagStart = new Terminal(XmlTokenId.EndTagStart, tokenId.GetKey(XmlTokenId.EndTagStart)) { ErrorAlias = SR.GetString(SRName.TerminalEndTagStartDelimiterErrorAlias) };
			Terminal endTagText = new Terminal(XmlTokenId.EndTagText, tokenId.GetKey(XmlTokenId.EndTagText)) { ErrorAlias = SR.GetString(SRName.TerminalEndTagTextErrorAlias) };
			Terminal declarationEnd = new Terminal(XmlTokenId.DeclarationEnd, tokenId.GetKey(XmlTokenId.DeclarationEnd)) { ErrorAlias = SR.GetString(SRName.TerminalDeclarationEndDelimiterErrorAlias) };
			Terminal declarationStart = new Terminal(XmlTokenId.DeclarationStart, tokenId.GetKey(XmlTokenId.DeclarationStart)) { ErrorAlias = SR.GetString(SRName.TerminalDeclarationStartDelimiterErrorAlias) };
			Terminal declarationText = new Terminal(XmlTokenId.DeclarationText, tokenId.GetKey(XmlTokenId.DeclarationText)) { ErrorAlias = SR.GetString(SRName.TerminalDeclarationTextErrorAlias) };
			Terminal docTypeDeclarationEnd = new Terminal(XmlTokenId.DocTypeDeclarationEnd, tokenId.GetKey(XmlTokenId.DocTypeDeclarationEnd)) { ErrorAlias = SR.GetString(SRName.TerminalDocTypeDeclarationEndDelimiterErrorAlias) };
			Terminal docTypeDeclarationInternalSubsetEnd = new Terminal(XmlTokenId.DocTypeDeclarationInternalSubsetEnd, tokenId.GetKey(XmlTokenId.DocTypeDeclarationInternalSubsetEnd)) { ErrorAlias = SR.GetString(SRName.TerminalDocTypeDeclarationInternalSubsetEndDelimiterErrorAlias) };
			Terminal docTypeDeclarationInternalSubsetStart = new Terminal(XmlTokenId.DocTypeDeclarationInternalSubsetStart, tokenId.GetKey(XmlTokenId.DocTypeDeclarationInternalSubsetStart)) { ErrorAlias = SR.GetString(SRName.TerminalDocTypeDeclarationInternalSubsetStartDelimiterErrorAlias) };
			Terminal docTypeDeclarationInternalSubsetText = new Terminal(XmlTokenId.DocTypeDeclarationInternalSubsetText, tokenId.GetKey(XmlTokenId.DocTypeDeclarationInternalSubsetText)) { ErrorAlias = SR.GetString(SRName.TerminalDocTypeDeclarationInternalSubsetTextErrorAlias) };
			Terminal docTypeDeclarationStart = new Terminal(XmlTokenId.DocTypeDeclarationStart, tokenId.GetKey(XmlTokenId.DocTypeDeclarationStart)) { ErrorAlias = SR.GetString(SRName.TerminalDocTypeDeclarationStartDelimiterErrorAlias) };
			Terminal endTagStartDelimiter = new Terminal(XmlTokenId.EndTagStartDelimiter, tokenId.GetKey(XmlTokenId.EndTagStartDelimiter)) { ErrorAlias = SR.GetString(SRName.TerminalEndTagStartDelimiterErrorAlias) };
			Terminal startTagStartDelimiter = new Terminal(XmlTokenId.StartTagStartDelimiter, tokenId.GetKey(XmlTokenId.StartTagStartDelimiter)) { ErrorAlias = SR.GetString(SRName.TerminalStartTagStartDelimiterErrorAlias) };
			Terminal processingInstructionEnd = new Terminal(XmlTokenId.ProcessingInstructionEnd, tokenId.GetKey(XmlTokenId.ProcessingInstructionEnd)) { ErrorAlias = SR.GetString(SRName.TerminalPIEndDelimiterErrorAlias) };
			Terminal processingInstructionStart = new Terminal(XmlTokenId.ProcessingInstructionStart, tokenId.GetKey(XmlTokenId.ProcessingInstructionStart)) { ErrorAlias = SR.GetString(SRName.TerminalPIStartDelimiterErrorAlias) };
			Terminal processingInstructionText = new Terminal(XmlTokenId.ProcessingInstructionText, tokenId.GetKey(XmlTokenId.ProcessingInstructionText)) { ErrorAlias = SR.GetString(SRName.TerminalPITextErrorAlias) };
			Terminal startTagAttributeValueEnd = new Terminal(XmlTokenId.StartTagAttributeValueEnd, tokenId.GetKey(XmlTokenId.StartTagAttributeValueEnd)) { ErrorAlias = SR.GetString(SRName.TerminalStartTagAttributeValueEndDelimiterErrorAlias) };
			Terminal startTagAttributeValueStart = new Terminal(XmlTokenId.StartTagAttributeValueStart, tokenId.GetKey(XmlTokenId.StartTagAttributeValueStart)) { ErrorAlias = SR.GetString(SRName.TerminalStartTagAttributeValueStartDelimiterErrorAlias) };
			Terminal startTagAttributeValueText = new Terminal(XmlTokenId.StartTagAttributeValueText, tokenId.GetKey(XmlTokenId.StartTagAttributeValueText)) { ErrorAlias = SR.GetString(SRName.TerminalStartTagAttributeValueTextErrorAlias) };
			Terminal startTagAttributeName = new Terminal(XmlTokenId.StartTagAttributeName, tokenId.GetKey(XmlTokenId.StartTagAttributeName)) { ErrorAlias = SR.GetString(SRName.TerminalStartTagAttributeNameErrorAlias) };
			Terminal startTagEnd = new Terminal(XmlTokenId.StartTagEnd, tokenId.GetKey(XmlTokenId.StartTagEnd)) { ErrorAlias = SR.GetString(SRName.TerminalStartTagEndDelimiterErrorAlias) };
			Terminal startTagName = new Terminal(XmlTokenId.StartTagName, tokenId.GetKey(XmlTokenId.StartTagName)) { ErrorAlias = SR.GetString(SRName.TerminalStartTagNameErrorAlias) };
			Terminal startTagNextTagStartDelimiter = new Terminal(XmlTokenId.StartTagNextTagStartDelimiter, tokenId.GetKey(XmlTokenId.StartTagNextTagStartDelimiter)) { ErrorAlias = SR.GetString(SRName.TerminalStartTagStartDelimiterErrorAlias) };
			Terminal startTagStart = new Terminal(XmlTokenId.StartTagStart, tokenId.GetKey(XmlTokenId.StartTagStart)) { ErrorAlias = SR.GetString(SRName.TerminalStartTagStartDelimiterErrorAlias) };
			Terminal startTagText = new Terminal(XmlTokenId.StartTagText, tokenId.GetKey(XmlTokenId.StartTagText)) { ErrorAlias = SR.GetString(SRName.TerminalStartTagTextErrorAlias) };

			// Initialize the non-terminals
			this.Root = new NonTerminal("CompilationUnit");
			NonTerminal element = new NonTerminal("Element");
			NonTerminal elementAttribute = new NonTerminal("ElementAttribute");
			NonTerminal elementContent = new NonTerminal("ElementContent");
			NonTerminal endTag = new NonTerminal("EndTag");
			NonTerminal unexpectedEndTag = new NonTerminal("UnexpectedEndTag");
			NonTerminal invalidTagStart = new NonTerminal("InvalidTagStart");
			NonTerminal cdata = new NonTerminal("CData");
			NonTerminal comment = new NonTerminal("Comment");
			NonTerminal docTypeDeclaration = new NonTerminal("DocTypeDeclaration");
			NonTerminal docTypeDeclarationInternalSubset = new NonTerminal("DocTypeDeclarationInternalSubset");
			NonTerminal declaration = new NonTerminal("Declaration");
			NonTerminal processingInstruction = new NonTerminal("ProcessingInstruction");

			// Configure non-terminals
			endTag.CanMatchCallback = new ParserCanMatchCallback(this.CanMatchEndTag);
			// This callback consumes nothing. It only admits end tags whose name matches no open
			// element, leaving the matching ones to endTag.
			unexpectedEndTag.CanMatchCallback = new ParserCanMatchCallback(this.CanMatchUnexpectedEndTag);
			// Without this check, the content alternative would capture every StartTagEnd and
			// shadow the bare startTagEnd alternative.
			elementContent.CanMatchCallback = new ParserCanMatchCallback(this.CanMatchElementContent);

			// root
			//    : (element | unexpectedEndTag | cdata | comment | docTypeDeclaration | declaration | processingInstruction | invalidTagStart)*
			//    ;
			this.Root.Production =
				(
					(
						element["e"].OnError(this.AdvanceToDefaultState) > AstFrom("e") |
						unexpectedEndTag["et"].OnError(this.AdvanceToDefaultState) > null |
						cdata["cd"].OnError(this.AdvanceToDefaultState) > AstFrom("cd") |
						comment["c"].OnError(this.AdvanceToDefaultState) > AstFrom("c") |
						docTypeDeclaration["d"].OnError(this.AdvanceToDefaultState) > AstFrom("d") |
						declaration["d"].OnError(this.AdvanceToDefaultState) > AstFrom("d") |
						processingInstruction["pi"].OnError(this.AdvanceToDefaultState) > AstFrom("pi") |
						invalidTagStart > null
					).ZeroOrMore().SetLabel("c")
					> Ast<CompilationUnit>().AddToCollectionProperty(cu => cu.Nodes, AstChildrenFrom("c"))
				).OnInitialize(new ParserCallback(this.CompilationUnitInitialize)).OnComplete(new ParserCallback(this.CompilationUnitComplete));

			// elementAttribute
			//    : startTagAttributeName startTagText* startTagAttributeValueStart startTagAttributeValueText? startTagAttributeValueEnd
			//    ;
			elementAttribute.Production =
				(
					startTagAttributeName["attrName"] + startTagText.ZeroOrMore() +
					startTagAttributeValueStart +
					startTagAttributeValueText["attrValue"].Optional().OnSuccess(this.AttributeValueSuccess) +
					startTagAttributeValueEnd.OnErrorContinue()
				) > Ast<ElementAttribute>()
					.SetProperty(a => a.Name, AstFrom("attrName"))
					.SetProperty(a => a.TextValue, AstFrom("attrValue"));

			// element
			//    : startTagStart startTagNextTagStartDelimiter? startTagName (startTagNextTagStartDelimiter | elementAttribute | startTagText)* (elementContent endTag? | startTagEnd)
			//    ;
			element.Production =
				(
					startTagStart +
					startTagNextTagStartDelimiter.OnSuccess(this.StartTagNextTagStartDelimiterSuccess).Optional() +
					startTagName["tagName"] +
					(
						startTagNextTagStartDelimiter.OnSuccess(this.StartTagNextTagStartDelimiterSuccess) > null |
						(elementAttribute["attr"] > AstFrom("attr")).OnError(this.AdvanceToNextValidAttributeOrTagEnd) |
						startTagText.OnSuccess(this.StartTagTextSuccess) > null
					).ZeroOrMore().SetLabel("attrs").OnComplete(this.StartTagComplete) +
					(
						elementContent["nodes"].OnSuccess(this.ElementContentSuccess) + endTag["et"].Optional().OnErrorContinue() |
						startTagEnd > null
					).SetLabel("content").OnError(this.StartTagEndDelimiterError).OnComplete(this.ElementComplete)
				) > Ast<Element>()
					.SetProperty(e => e.Name, AstFrom("tagName"))
					.AddToCollectionProperty(e => e.Attributes, AstChildrenFrom("attrs"))
					.SetProperty(e => e.Content, AstChildFrom("content"))
					.SetProperty(e => e.EndTag, AstChildFrom("content", 1));

			// elementContent
			//     : startTagEnd (element | unexpectedEndTag | cdata | comment | declaration | processingInstruction | invalidTagStart)*
			//     ;
			elementContent.Production =
				startTagEnd.OnError(this.AdvanceToDefaultState) +
				(
					element["e"].OnError(this.AdvanceToDefaultState) > AstFrom("e") |
					unexpectedEndTag["et"].OnError(this.AdvanceToDefaultState) > null |
					cdata["cd"].OnError(this.AdvanceToDefaultState) > AstFrom("cd") |
					comment["c"].OnError(this.AdvanceToDefaultState) > AstFrom("c") |
					declaration["d"].OnError(this.AdvanceToDefaultState) > AstFrom("d") |
					processingInstruction["pi"].OnError(this.AdvanceToDefaultState) > AstFrom("pi") |
					invalidTagStart > null
				).ZeroOrMore().SetLabel("c")
				> Ast<ElementContent>().AddToCollectionProperty(ec => ec.Nodes, AstChildrenFrom("c"));

			// endTag
			//     : endTagStart endTagText endTagEnd
			//     ;
			endTag.Production =
				(
					endTagStart.OnErrorNoReport() +
					endTagText["tagName"] +
					endTagEnd
				) > Ast<EndTag>();

			// unexpectedEndTag
			//     : endTagStart endTagText endTagEnd
			//     ;
			unexpectedEndTag.Production =
				(
					endTagStart +
					endTagText.OnSuccess(this.UnexpectedEndTagNameSuccess) +
					endTagEnd
				);

			// invalidTagStart
			//     : startTagStartDelimiter | endTagStartDelimiter
			//     ;
			invalidTagStart.Production =
				startTagStartDelimiter.OnSuccess(this.InvalidStartTagStartError) > null |
				endTagStartDelimiter.OnSuccess(this.InvalidEndTagStartError) > null;

			// cdata
			//     : cDataStart cDataText* cDataEnd
			//     ;
			cdata.Production =
				(
					cDataStart +
					cDataText.ZeroOrMore() +
					cDataEnd
				) > Ast<CDataSection>();

			// comment
			//     : commentStart commentText* commentEnd
			//     ;
			comment.Production =
				(
					commentStart +
					commentText.ZeroOrMore() +
					commentEnd
				) > Ast<Comment>();

			// docTypeDeclaration
			//     : docTypeDeclarationStart declarationText* docTypeDeclarationInternalSubset? declarationText* docTypeDeclarationEnd
			//     ;
			docTypeDeclarationInternalSubset.Production =
				(
					docTypeDeclarationInternalSubsetStart +
					(
						docTypeDeclarationInternalSubsetText.OnError(this.AdvanceToDocTypeDeclarationInternalSubsetDefaultState) > null |
						comment["c"].OnError(this.AdvanceToDocTypeDeclarationInternalSubsetDefaultState) > AstFrom("c") |
						declaration["d"].OnError(this.AdvanceToDocTypeDeclarationInternalSubsetDefaultState) > AstFrom("d") |
						processingInstruction["pi"].OnError(this.AdvanceToDocTypeDeclarationInternalSubsetDefaultState) > AstFrom("pi")
					).ZeroOrMore().SetLabel("c") +
					docTypeDeclarationInternalSubsetEnd
				) > Ast("DocTypeDeclarationInternalSubset", AstChildrenFrom("c"));
			// The DOCTYPE is built as a Declaration node. Its Nodes hold the comments,
			// declarations and processing instructions from the internal subset. OnErrorContinue
			// lets a broken subset still yield the declaration.
			docTypeDeclaration.Production =
				(
					docTypeDeclarationStart +
					declarationText.ZeroOrMore() +
					docTypeDeclarationInternalSubset["subset"].OnErrorContinue().Optional() +
					declarationText.ZeroOrMore() +
					docTypeDeclarationEnd
				) > Ast<Declaration>()
				.AddToCollectionProperty(d => d.Nodes, AstChildrenFrom("subset"));

			// declaration
			//     : declarationStart declarationText* declarationEnd
			//     ;
			declaration.Production =
				(
					declarationStart +
					declarationText.ZeroOrMore() +
					declarationEnd
				) > Ast<Declaration>();

			// processingInstruction
			//     : processingInstructionStart processingInstructionText* processingInstructionEnd
			//     ;
			processingInstruction.Production =
				(
					processingInstructionStart +
					processingInstructionText.ZeroOrMore() +
					processingInstructionEnd
				) > Ast<ProcessingInstruction>();

		}

		/// <summary>
		/// Performs an advance to one of the terminal symbols that can start a node.
		/// </summary>
		/// <param name="state">An <see cref="IParserState"/> that contains the state of the parser and how it should proceed.</param>
		/// <returns>
		/// A <see cref="IParserErrorResult"/> indicating what action the parser should take while handling the error.
		/// </returns>
		private IParserErrorResult AdvanceToDefaultState(IParserState state) {

			// Advance
			state.TokenReader.AdvanceTo(XmlTokenId.StartTagStart, XmlTokenId.EndTagStart, XmlTokenId.CDataStart, XmlTokenId.CommentStart, XmlTokenId.DocTypeDeclarationStart, XmlTokenId.DeclarationStart, XmlTokenId.ProcessingInstructionStart);

			// Return
			return ParserErrorResults.Continue;
		}

		/// <summary>
		/// Performs an advance to one of the terminal symbols used by the <c>docTypeDeclarationInternalSubset</c> non-terminal symbol.
		/// </summary>
		/// <param name="state">An <see cref="IParserState"/> that contains the state of the parser and how it should proceed.</param>
		/// <returns>
		/// A <see cref="IParserErrorResult"/> indicating what action the parser should take while handling the error.
		/// </returns>
		private IParserErrorResult AdvanceToDocTypeDeclarationInternalSubsetDefaultState(IParserState state) {

			// Advance
			state.TokenReader.AdvanceTo(XmlTokenId.CommentStart, XmlTokenId.DeclarationStart, XmlTokenId.ProcessingInstructionStart, XmlTokenId.DocTypeDeclarationInternalSubsetEnd);

			// Return
			return ParserErrorResults.Continue;
		}

		/// <summary>
		/// Performs an advance to the start tag end delimiter or the start of a next tag.
		/// </summary>
		/// <param name="state">An <see cref="IParserState"/> that contains the state of the parser and how it should proceed.</param>
		/// <returns>
		/// A <see cref="IParserErrorResult"/> indicating what action the parser should take while handling the error.
		/// </returns>
		private IParserErrorResult AdvanceToNextValidAttributeOrTagEnd(IParserState state) {

			// Advance
			state.TokenReader.AdvanceTo(XmlTokenId.StartTagEnd, XmlTokenId.StartTagNextTagStartDelimiter);

			// Return
			return ParserErrorResults.Continue;
		}

		/// <summary>
		/// Handles the <see cref="ParserCallback"/> event fired when an <c>elementAttribute</c> value has been matched.
		/// </summary>
		/// <param name="state">An <see cref="IParserState"/> that contains the state of the parser and how it should proceed.</param>
		private void AttributeValueSuccess(IParserState state) {

			// Only keep the value match for xmlns attributes
			if (state.AstNodeBuilder.Matches.Count >= 2) {
				// Matches[0] is the attribute name and the newest match is the value just added.
				// The value is dropped unless the name starts with "xmlns", so only namespace
				// declarations get a TextValue. A null name drops the value too.
				string text = state.AstNodeBuilder.Matches[0].Node.Value;
				if ((text == null) || (!text.StartsWith("xmlns", StringComparison.Ordinal)))
					state.AstNodeBuilder.Matches.RemoveAt(state.AstNodeBuilder.Matches.Count - 1);
			}
		}

		/// <summary>
		/// Returns whether the next token will match the <c>elementContent</c> symbol.
		/// </summary>
		/// <param name="state">An <see cref="IParserState"/> that contains the state of the parser and how it should proceed.</param>
		/// <returns>
		/// <c>true</c> if the next token will match the specified symbol; otherwise <c>false</c>.
		/// </returns>
		private bool CanMatchElementContent(IParserState state) {
			IToken token = state.TokenReader.LookAheadToken;
			// Both alternatives after the attributes begin with StartTagEnd. Only a one-character
			// StartTagEnd opens content. A longer one falls through to the bare startTagEnd
			// alternative, which closes the element with no content or end tag.
			return ((token.Id == XmlTokenId.StartTagEnd) && (token.Length == 1));
		}

		/// <summary>
		/// Returns whether the next token will match the <c>endTag</c> symbol.
		/// </summary>
		/// <param name="state">An <see cref="IParserState"/> that contains the state of the parser and how it should proceed.</param>
		/// <returns>
		/// <c>true</c> if the next token will match the specified symbol; otherwise <c>false</c>.
		/// </returns>
		private bool CanMatchEndTag(IParserState state) {

			// Peek ahead to see if we have an unclosed tag
			XmlParserContext context = state.CustomData as XmlParserContext;
			// This predicate has side effects. When the end tag names a different element, it pops
			// the current element and reports it as not closed. It then returns false, so the
			// optional endTag is skipped and the same end tag is tried again by the enclosing
			// content.
			if ((context != null) && (state.TokenReader.LookAheadToken.Id == XmlTokenId.EndTagStart)) {
				IToken secondaryToken = state.TokenReader.GetLookAheadToken(2);
				// An end tag with no name (EndTagEnd right after EndTagStart) never matches the
				// current element. It always counts as closing a missing end tag.
				if ((secondaryToken.Id == XmlTokenId.EndTagText) || (secondaryToken.Id == XmlTokenId.EndTagEnd)) {

					// See if the end tag closes the current element
					if (secondaryToken.Id == XmlTokenId.EndTagText) {
						// This relies on StartTagComplete having pushed this element before its
						// content was parsed.
						string currentTagName = context.ElementStack.Peek().Value;
						// The name is trimmed so that whitespace before the closing delimiter
						// still matches.
						string tagName = state.TokenReader.GetTokenText(secondaryToken).Trim();
						if (currentTagName == tagName)
							return true;
					}

					// The current element is missing its end tag
					IAstNode node = context.ElementStack.Pop();
					// The error range spans the unclosed element node as far as it reached.
					state.ReportError(new ParseError(ParseErrorLevel.Error, SR.GetString(SRName.ParseErrorTagNotClosed), new TextPositionRange(state.TokenReader.OffsetToPosition(node.StartOffset.Value), state.TokenReader.OffsetToPosition(node.EndOffset.Value))));
				}
			}

			// Any other lookahead is not an end tag for this element.
			return false;
		}

		/// <summary>
		/// Returns whether the next token will match the <c>unexpectedEndTag</c> symbol.
		/// </summary>
		/// <param name="state">An <see cref="IParserState"/> that contains the state of the parser and how it should proceed.</param>
		/// <returns>
		/// <c>true</c> if the next token will match the specified symbol; otherwise <c>false</c>.
		/// </returns>
		private bool CanMatchUnexpectedEndTag(IParserState state) {

			// Peek ahead to see if we have an unclosed tag
			XmlParserContext context = state.CustomData as XmlParserContext;
			// This mirrors CanMatchEndTag and decides whether an end tag belongs to no open
			// element at all.
			if ((context != null) && (state.TokenReader.LookAheadToken.Id == XmlTokenId.EndTagStart)) {
				IToken secondaryToken = state.TokenReader.GetLookAheadToken(2);
				// Only a well-formed end tag shape is judged here. Other token sequences never
				// match unexpectedEndTag.
				if ((secondaryToken.Id == XmlTokenId.EndTagText) || (secondaryToken.Id == XmlTokenId.EndTagEnd)) {

					// Now, determine the tag name
					string tagName = (secondaryToken.Id == XmlTokenId.EndTagText ? state.TokenReader.GetTokenText(secondaryToken).Trim() : null);

					// See if an element tag missing its end tag was found
					IAstNode foundElement = null;
					// Enumerating the Stack visits the innermost element first. A nameless end tag
					// gives a null tagName, which only matches a node whose Value is null.
					foreach (IAstNode node in context.ElementStack) {
						if (node.Value == tagName) {
							foundElement = node;
							break;
						}
					}

					// The name belongs to some open element, so this is not an unexpected tag.
					// False lets endTag or CanMatchEndTag pop down to it. When it is not the
					// innermost element, the mismatch is reported here against the end tag name.
					if (foundElement != null) {
						string currentTagName = context.ElementStack.Peek().Value;
						if (tagName != currentTagName)
							state.ReportError(new ParseError(ParseErrorLevel.Error, SR.GetString(SRName.ParseErrorExpectingEndTag, currentTagName), secondaryToken.PositionRange));
						// No pop happens here. Unwinding is left to CanMatchEndTag so that each
						// skipped element gets its own "not closed" error.
						return false;
					}
					else
						return true;
				}
			}

			// Outside any element context, end tags are never treated as unexpected.
			return false;
		}

		/// <summary>
		/// Handles the completion of parsing for an XML compilation unit.
		/// </summary>
		/// <param name="state">An <see cref="IParserState"/> that contains the state of the parser and how it should proceed.</param>
		private void CompilationUnitComplete(IParserState state) {
			// The context is created in CompilationUnitInitialize. Without it, no structural
			// validation runs.
			XmlParserContext context = state.CustomData as XmlParserContext;
			if (context != null) {

				// Validate the element stack is empty
				if (context.ElementStack.Count > 0) {
					// Elements still open at end of input were never closed. Each gets its own
					// error, and the stack ends empty.
					while (context.ElementStack.Count > 0) {
						var node = context.ElementStack.Pop();
						state.ReportError(new ParseError(ParseErrorLevel.Error, SR.GetString(SRName.ParseErrorTagNotClosed), new TextPositionRange(state.TokenReader.OffsetToPosition(node.StartOffset.Value), state.TokenReader.OffsetToPosition(node.EndOffset.Value))));
					}
				} else {

					// Validate that one and only one root element is defined
					var rootNode = state.AstNodeBuilder.RootNode;
					// The root-count check runs only when every element was closed, so unbalanced
					// input is not also reported as having no root.
					if (rootNode != null) {
						int rootElementCount = 0;
						Element extraMatch = null;
						if (rootNode.HasChildren) {
							foreach (IAstNode node in rootNode.Children) {
								if (node.Id == XmlAstNodeId.Element) {
									extraMatch = node as Element;
									if (extraMatch != null) {
										// The loop stops at the second Element, so the count never
										// exceeds 2 and extraMatch is the first surplus root
										// element.
										if (++rootElementCount > 1)
											break;
									}
								}
							}
						}

						// A count of 1 is the valid case and reports nothing.
						switch (rootElementCount) {
							case 0:
								// With no root element, the error is placed at the reader's
								// current offset as a zero-width position.
								state.ReportError(new ParseError(ParseErrorLevel.Error, SR.GetString(SRName.ParseErrorNoRootElement), new TextPositionRange(state.TokenReader.OffsetToPosition(state.TokenReader.Offset))));
								break;
							case 2:
								// The range skips the '<' and covers the element name. For
								// example, an element at offset 40 named "item" is marked from 41
								// to 45. A null name gives an empty range at 41.
								state.ReportError(new ParseError(ParseErrorLevel.Error, SR.GetString(SRName.ParseErrorMultipleRootElements), new TextPositionRange(state.TokenReader.OffsetToPosition(extraMatch.StartOffset.Value + 1), state.TokenReader.OffsetToPosition(extraMatch.StartOffset.Value + 1 + (extraMatch.Name ?? String.Empty).Length))));
								break;
						}
					}

				}

				// Check if any errors were reported
				if (state.ParseErrors.Any()) {
					// Any error reported during the parse marks the document as not well-formed,
					// including errors from recovery callbacks. This method only ever clears the
					// flag.
					context.IsWellFormed = false;
				}
			}
		}

		/// <summary>
		/// Handles the beginning of parsing for an XML compilation unit.
		/// </summary>
		/// <param name="state">An <see cref="IParserState"/> that contains the state of the parser and how it should proceed.</param>
		private void CompilationUnitInitialize(IParserState state) {
			// A fresh context per parse keeps the element stack and well-formed flag from carrying
			// over between parses.
			state.CustomData = new XmlParserContext();
		}

		/// <summary>
		/// Handles the <see cref="ParserCallback"/> event fired when an <c>element</c> value has been matched.
		/// </summary>
		/// <param name="state">An <see cref="IParserState"/> that contains the state of the parser and how it should proceed.</param>
		private void ElementComplete(IParserState state) {
			XmlParserContext context = state.CustomData as XmlParserContext;
			if ((context != null) && (context.ElementStack.Count > 0)) {
				// The newest match is the content choice only when it matched under the "content"
				// label. In any other case the element still gets popped below, so the stack stays
				// balanced.
				IAstNodeMatch elementContentNodeMatch = state.AstNodeBuilder.Matches[state.AstNodeBuilder.Matches.Count - 1];
				if (elementContentNodeMatch.Label == "content") {

					// Children[0] is the ElementContent node when content was parsed. Children[1],
					// if present, is the end tag.
					if (elementContentNodeMatch.Node.HasChildren) {

						// Move the element content start past the start tag end delimiter
						IAstNode contentNode = elementContentNodeMatch.Node.Children[0];
						if (contentNode != null) {
							if (contentNode.Id == XmlAstNodeId.ElementContent) {
								// Adding 1 skips the one-character '>' that opened the content.
								// This is only done for a non-empty range, so the start never
								// passes the end.
								if ((contentNode.StartOffset != null) && (contentNode.EndOffset != null) && (contentNode.StartOffset.Value < contentNode.EndOffset.Value))
									contentNode.StartOffset = contentNode.StartOffset.Value + 1;
							}
							else
								contentNode = null;
						}

						// This is the second content child when there is one. It is compared
						// against contentNode so the content node is never treated as an end tag.
						IAstNode lastChildNode = elementContentNodeMatch.Node.Children[elementContentNodeMatch.Node.Children.Count - 1];
						if ((lastChildNode != null) && (lastChildNode != contentNode)) {

							// When the last child is not an EndTag, it is cleared below so that
							// AstChildFrom("content", 1) never assigns a non-EndTag to
							// Element.EndTag.
							if (lastChildNode.Id == XmlAstNodeId.EndTag) {

								if ((contentNode != null) && (contentNode.EndOffset != null) && (lastChildNode.StartOffset != null))
									contentNode.EndOffset = Math.Max(contentNode.EndOffset.Value, lastChildNode.StartOffset.Value);

								// Pop the element off the stack if the end tag matches it
								if ((lastChildNode.StartOffset != null) && (lastChildNode.EndOffset != null)) {
									string expectedEndTagName = context.ElementStack.Peek().Value;
									// Offsets outside the snapshot fall back to the merged buffer
									// reader. The length is clamped at 0, so reversed offsets give
									// an empty string.
									string actualEndTagName = (lastChildNode.StartOffset.Value >= 0 && lastChildNode.EndOffset.Value <= state.Snapshot.Length ?
										state.Snapshot.GetSubstring(new TextRange(lastChildNode.StartOffset.Value, lastChildNode.EndOffset.Value)) :
										state.Snapshot.GetMergedBufferReader().GetSubstring(lastChildNode.StartOffset.Value, Math.Max(0, lastChildNode.EndOffset.Value - lastChildNode.StartOffset.Value)));
									// The delimiters are stripped to get the bare name. For
									// example, "</item >" becomes "item".
									if (actualEndTagName.StartsWith("</", StringComparison.Ordinal))
										actualEndTagName = actualEndTagName.Substring(2);
									if (actualEndTagName.EndsWith(">", StringComparison.Ordinal))
										actualEndTagName = actualEndTagName.Substring(0, actualEndTagName.Length - 1);
									actualEndTagName = actualEndTagName.Trim();
									// Ordinal comparison keeps case significant, matching XML name
									// rules. Only an exact match pops the element.
									bool isMatch = (String.Compare(expectedEndTagName, actualEndTagName, StringComparison.Ordinal) == 0);

									if (isMatch) {
										context.ElementStack.Pop();
									}
								}

							} else {
								elementContentNodeMatch.Node.Children[elementContentNodeMatch.Node.Children.Count - 1] = null;
							}
						}
					}
				} else {
					// Pop the element off the stack
					context.ElementStack.Pop();
				}
			}
		}

		/// <summary>
		/// Handles the <see cref="ParserCallback"/> event fired when an <c>elementContent</c> value has been matched.
		/// </summary>
		/// <param name="state">An <see cref="IParserState"/> that contains the state of the parser and how it should proceed.</param>
		private void ElementContentSuccess(IParserState state) {
			// Without a lookahead token, the content end offset is left as the parser set it.
			if (state.TokenReader.LookAheadToken != null) {
				IAstNodeMatch contentMatch = state.AstNodeBuilder.Matches.LastOrDefault(n => n.Label == "nodes");
				if ((contentMatch != null) && (contentMatch.Node != null)) {
					// The content end is extended up to the next token's start, so trailing text
					// before that token is included. It is never moved backwards.
					if ((contentMatch.Node.EndOffset == null) || (contentMatch.Node.EndOffset.Value < state.TokenReader.LookAheadToken.StartOffset))
						contentMatch.Node.EndOffset = state.TokenReader.LookAheadToken.StartOffset;
				}
			}
		}

		/// <summary>
		/// Handles an error event fired when encountering an invalid <c>endTagStart</c> start tag delimiter.
		/// </summary>
		/// <param name="state">An <see cref="IParserState"/> that contains the state of the parser and how it should proceed.</param>
		private void InvalidEndTagStartError(IParserState state) {
			// The error marks the one character after the stray delimiter. The end is clamped to
			// the snapshot length so a delimiter at end of input stays in range.
			state.ReportError(new ParseError(ParseErrorLevel.Error, LLParser.SR.GetString(LLParser.SRName.ParseErrorUnexpectedToken, SR.GetString(SRName.TerminalEndTagTextErrorAlias)), new TextPositionRange(state.TokenReader.OffsetToPosition(state.TokenReader.Token.EndOffset), state.TokenReader.OffsetToPosition(Math.Min(state.Snapshot.Length, state.TokenReader.Token.EndOffset + 1)))));
		}

		/// <summary>
		/// Handles an error event fired when encountering an invalid <c>startTagStart</c> start tag delimiter.
		/// </summary>
		/// <param name="state">An <see cref="IParserState"/> that contains the state of the parser and how it should proceed.</param>
		private void InvalidStartTagStartError(IParserState state) {
			// This uses the same one-character range as InvalidEndTagStartError, but it names a
			// missing tag name.
			state.ReportError(new ParseError(ParseErrorLevel.Error, LLParser.SR.GetString(LLParser.SRName.ParseErrorUnexpectedToken, SR.GetString(SRName.TerminalStartTagNameErrorAlias)), new TextPositionRange(state.TokenReader.OffsetToPosition(state.TokenReader.Token.EndOffset), state.TokenReader.OffsetToPosition(Math.Min(state.Snapshot.Length, state.TokenReader.Token.EndOffset + 1)))));
		}

		/// <summary>
		/// Handles the completion of parsing for a <c>startTag</c> element.
		/// </summary>
		/// <param name="state">An <see cref="IParserState"/> that contains the state of the parser and how it should proceed.</param>
		private void StartTagComplete(IParserState state) {
			XmlParserContext context = state.CustomData as XmlParserContext;
			if (context != null)
				context.ElementStack.Push(state.AstNodeBuilder.Matches[2].Node);
		}

		/// <summary>
		/// Returns the ended parse result to use when a start tag with a missing end tag delimiter is encountered.
		/// </summary>
		/// <param name="state">An <see cref="IParserState"/> that contains the state of the parser and how it should proceed.</param>
		/// <returns>
		/// A <see cref="IParserErrorResult"/> indicating what action the parser should take while handling the error.
		/// </returns>
		private IParserErrorResult StartTagEndDelimiterError(IParserState state) {
			// The error is placed on the lookahead token where the start tag end delimiter was
			// expected.
			state.ReportError(new ParseError(ParseErrorLevel.Error, LLParser.SR.GetString(LLParser.SRName.ParseErrorUnexpectedToken, SR.GetString(SRName.TerminalStartTagEndDelimiterErrorAlias)), state.TokenReader.LookAheadToken.PositionRange));
			// NoReport is returned because the error was already reported above, so the parser
			// adds no second message.
			return ParserErrorResults.NoReport;
		}

		/// <summary>
		/// Handles the success event fired when a new tag's start tag delimiter is encountered within a <c>startTag</c>.
		/// </summary>
		/// <param name="state">An <see cref="IParserState"/> that contains the state of the parser and how it should proceed.</param>
		private void StartTagNextTagStartDelimiterSuccess(IParserState state) {
			// A new tag started inside an unfinished start tag. The error is reported on that
			// delimiter, and then the reader skips to the next tag end or tag start.
			state.ReportError(new ParseError(ParseErrorLevel.Error, LLParser.SR.GetString(LLParser.SRName.ParseErrorUnexpectedToken, "'>'"), state.TokenReader.Token.PositionRange));
			this.AdvanceToNextValidAttributeOrTagEnd(state);
		}

		/// <summary>
		/// Handles the success event fired when start tag text that cannot be allowed is encountered in a <c>startTag</c> element.
		/// </summary>
		/// <param name="state">An <see cref="IParserState"/> that contains the state of the parser and how it should proceed.</param>
		private void StartTagTextSuccess(IParserState state) {
			int charOffset = state.TokenReader.Token.StartOffset;
			// Whitespace between attributes is allowed silently. Only the first character of the
			// token is checked. Text starting with anything else is reported as a missing
			// attribute name, and the reader skips ahead.
			if (!Char.IsWhiteSpace(state.Snapshot[charOffset])) {
				state.ReportError(new ParseError(ParseErrorLevel.Error, LLParser.SR.GetString(LLParser.SRName.ParseErrorUnexpectedToken, SR.GetString(SRName.TerminalStartTagAttributeNameErrorAlias)), state.TokenReader.Token.PositionRange));
				this.AdvanceToNextValidAttributeOrTagEnd(state);
			}
		}

		/// <summary>
		/// Handles the <see cref="ParserCallback"/> event fired when an <c>unexpectedEndTag</c> value's name has been matched.
		/// </summary>
		/// <param name="state">An <see cref="IParserState"/> that contains the state of the parser and how it should proceed.</param>
		private void UnexpectedEndTagNameSuccess(IParserState state) {
			XmlParserContext context = state.CustomData as XmlParserContext;
			if (context != null) {
				// With an element open, the error names the end tag that element expects. With
				// none open, the error names the stray tag instead.
				if (context.ElementStack.Count > 0) {
					string currentTagName = context.ElementStack.Peek().Value;
					state.ReportError(new ParseError(ParseErrorLevel.Error, SR.GetString(SRName.ParseErrorExpectingEndTag, currentTagName), state.TokenReader.Token.PositionRange));
				} else {
					// Matches[1] is the end tag text just matched, which holds the stray tag's
					// name.
					string tagName = state.AstNodeBuilder.Matches[1].Node.Value;
					state.ReportError(new ParseError(ParseErrorLevel.Error, SR.GetString(SRName.ParseErrorNotExpectingEndTag, tagName), state.TokenReader.Token.PositionRange));
				}
			}
		}
	}
}
