/*
 * Exposes a settable default namespace and a dictionary of default namespace prefix mappings.
 */
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.Xml
{
	public interface IXmlSchemaResolver
	{
		string DefaultNamespace
		{
			get;
			set;
		}

		IDictionary<string, string> DefaultNamespacePrefixMappings
		{
			get;
		}
	}
}
