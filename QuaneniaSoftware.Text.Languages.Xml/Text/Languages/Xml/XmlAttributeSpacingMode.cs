/*
 * Offers three ways to space attributes: keep them as written, normalize their whitespace, or put
 * them on separate lines.
 */
namespace QuaneniaSoftware.Text.Languages.Xml
{
	public enum XmlAttributeSpacingMode
	{
		Preserve,

		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Whitespace")]
		NormalizeWhitespace,

		SeparateLines
	}
}
