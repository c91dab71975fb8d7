/*
 * Enumerates named keys for XML messages. Five parse-error keys come first, covering end tags,
 * root elements and unclosed tags. Terminal error-alias keys follow, grouped by construct (CDATA,
 * comment, end tag, declaration, DOCTYPE and its internal subset, processing instruction, start
 * tag and its attributes). Each construct has keys for its start delimiter, text and end
 * delimiter.
 */
using System.CodeDom.Compiler;
using System.Resources;
using System.Runtime.CompilerServices;

namespace QuaneniaSoftware.Products.Text.Addons.Xml
{
	public enum SRName
	{
		/// <summary>
		/// Values are implicit and start at zero, so inserting or reordering members changes the
		/// number of every member after it.
		/// </summary>
		ParseErrorExpectingEndTag,
		ParseErrorMultipleRootElements,
		ParseErrorNoRootElement,
		ParseErrorNotExpectingEndTag,
		ParseErrorTagNotClosed,
		TerminalCDataEndDelimiterErrorAlias,
		TerminalCDataStartDelimiterErrorAlias,
		TerminalCDataTextErrorAlias,
		TerminalCommentEndDelimiterErrorAlias,
		TerminalCommentStartDelimiterErrorAlias,
		TerminalCommentTextErrorAlias,
		TerminalEndTagEndDelimiterErrorAlias,
		TerminalEndTagStartDelimiterErrorAlias,
		TerminalEndTagTextErrorAlias,
		TerminalDeclarationEndDelimiterErrorAlias,
		TerminalDeclarationStartDelimiterErrorAlias,
		TerminalDeclarationTextErrorAlias,
		TerminalDocTypeDeclarationEndDelimiterErrorAlias,
		TerminalDocTypeDeclarationInternalSubsetEndDelimiterErrorAlias,
		TerminalDocTypeDeclarationInternalSubsetStartDelimiterErrorAlias,
		TerminalDocTypeDeclarationInternalSubsetTextErrorAlias,
		TerminalDocTypeDeclarationStartDelimiterErrorAlias,
		TerminalPIEndDelimiterErrorAlias,
		TerminalPIStartDelimiterErrorAlias,
		TerminalPITextErrorAlias,
		TerminalStartTagAttributeNameErrorAlias,
		TerminalStartTagAttributeValueEndDelimiterErrorAlias,
		TerminalStartTagAttributeValueStartDelimiterErrorAlias,
		TerminalStartTagAttributeValueTextErrorAlias,
		TerminalStartTagEndDelimiterErrorAlias,
		TerminalStartTagNameErrorAlias,
		TerminalStartTagStartDelimiterErrorAlias,
		TerminalStartTagTextErrorAlias
	}
}
