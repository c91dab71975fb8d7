/*
 * Checks a parsed syntax tree in the setting of a parse request and returns a sequence of parse
 * errors, which may be empty.
 */
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;

namespace QuaneniaSoftware.Text.Languages.Xml
{
	public interface IXmlValidator
	{
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "ast")]
		IEnumerable<IParseError> Validate(IParseRequest request, IAstNode ast);
	}
}
