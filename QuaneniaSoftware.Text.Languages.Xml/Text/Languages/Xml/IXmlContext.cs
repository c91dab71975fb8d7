/*
 * Describes XML context at a snapshot offset through an element hierarchy, namespace declarations,
 * a schema resolver, an optional initialization range, the targeted element or attribute, and a
 * context type.
 */
using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.Xml
{
	public interface IXmlContext
	{
		IList<IXmlElementContext> ElementHierarchy
		{
			get;
		}

		TextSnapshotRange? InitializationSnapshotRange
		{
			get;
		}

		IDictionary<string, string> NamespaceDeclarations
		{
			get;
		}

		IXmlSchemaResolver SchemaResolver
		{
			get;
		}

		TextSnapshotOffset SnapshotOffset
		{
			get;
		}

		IXmlAttributeContext TargetAttribute
		{
			get;
		}

		IXmlElementContext TargetElement
		{
			get;
		}

		XmlContextType Type
		{
			get;
		}
	}
}
