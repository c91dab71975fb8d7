/*
 * Names the kinds of XML context: none, default, the parts of a start tag, and an end-tag name.
 */
namespace QuaneniaSoftware.Text.Languages.Xml
{
	public enum XmlContextType
	{
		None,
		Default,
		StartTagName,
		StartTagDefault,
		StartTagAttributeName,
		StartTagAttributeValue,
		StartTagOther,
		EndTagName
	}
}
