/*
 * Offers three ways to space elements: keep them as written, normalize empty lines, or remove
 * empty lines.
 */
namespace QuaneniaSoftware.Text.Languages.Xml
{
	public enum XmlElementSpacingMode
	{
		Preserve,
		NormalizeEmptyLines,
		RemoveEmptyLines
	}
}
