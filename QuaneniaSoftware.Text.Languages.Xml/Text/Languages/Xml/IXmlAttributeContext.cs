/*
 * Describes one XML attribute: the element context that owns it, its name in plain, namespace,
 * prefix and qualified forms, and the snapshot range of its name.
 */
using System.Xml;

namespace QuaneniaSoftware.Text.Languages.Xml
{
	public interface IXmlAttributeContext
	{
		IXmlElementContext Element
		{
			get;
		}

		string Name
		{
			get;
		}

		TextSnapshotRange NameSnapshotRange
		{
			get;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Namespace")]
		string Namespace
		{
			get;
		}

		string NamespacePrefix
		{
			get;
		}

		XmlQualifiedName QualifiedName
		{
			get;
		}
	}
}
