/*
 * Extends LL parse data with a flag that tells whether the parsed document is well formed.
 */
using QuaneniaSoftware.Text.Parsing.LLParser;

namespace QuaneniaSoftware.Text.Languages.Xml.Implementation
{
	public interface IXmlParseData : ILLParseData
	{
		bool IsWellFormed
		{
			get;
		}
	}
}
