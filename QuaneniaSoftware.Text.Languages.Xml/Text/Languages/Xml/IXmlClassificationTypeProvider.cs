/*
 * Supplies one classification type for each kind of XML text: entities, delimiters, names,
 * attributes, attribute values, comments, processing instructions, declarations and CDATA
 * sections.
 */
namespace QuaneniaSoftware.Text.Languages.Xml
{
	public interface IXmlClassificationTypeProvider
	{
		IClassificationType XmlEntity
		{
			get;
		}

		IClassificationType XmlDelimiter
		{
			get;
		}

		IClassificationType XmlName
		{
			get;
		}

		IClassificationType XmlAttribute
		{
			get;
		}

		IClassificationType XmlAttributeValue
		{
			get;
		}

		IClassificationType XmlComment
		{
			get;
		}

		IClassificationType XmlProcessingInstruction
		{
			get;
		}

		IClassificationType XmlDeclaration
		{
			get;
		}

		IClassificationType XmlCDataSection
		{
			get;
		}
	}
}
