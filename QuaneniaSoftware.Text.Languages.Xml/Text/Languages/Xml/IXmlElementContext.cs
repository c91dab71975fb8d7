/*
 * Describes one XML element through its syntax tree node, its attributes keyed by qualified name,
 * and its name in plain, namespace, prefix and qualified forms. It also gives the snapshot ranges
 * of its start-tag name and end tag.
 */
using System.Collections.Generic;
using System.Xml;
using QuaneniaSoftware.Text.Parsing;

namespace QuaneniaSoftware.Text.Languages.Xml
{
	public interface IXmlElementContext
	{
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ast")]
		IAstNode AstNode
		{
			get;
		}

		IDictionary<XmlQualifiedName, IXmlAttributeContext> Attributes
		{
			get;
		}

		/// <summary>
		/// Nullable, unlike the start-tag name range, so an implementation can report that no
		/// end-tag range exists.
		/// </summary>
		TextSnapshotRange? EndTagSnapshotRange
		{
			get;
		}

		string Name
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

		TextSnapshotRange StartTagNameSnapshotRange
		{
			get;
		}
	}
}
