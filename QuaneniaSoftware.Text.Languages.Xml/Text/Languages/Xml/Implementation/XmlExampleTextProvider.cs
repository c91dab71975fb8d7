/*
 * Supplies a fixed sample XML document with a declaration, a comment, nested elements, a CDATA
 * section, entities and attributes in both double and single quotes.
 */
namespace QuaneniaSoftware.Text.Languages.Xml.Implementation
{
 using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text;
public class XmlExampleTextProvider : IExampleTextProvider
{
	/// <summary>
	/// Every line, the last one included, ends with a CR LF pair.
	/// </summary>
	public string ExampleText { get { return "<?xml version=\"1.0\" encoding=\"utf-8\" ?>\r\n" +
		"<!-- This is a comment -->\r\n" +
		"<parser version=\"1.0\">\r\n" +
		"\t<somevalue>\r\n" +
		"\t\t<![CDATA[Character data]]>\r\n" +
		"\t</somevalue>\r\n" +
		"\tEntities: &amp; &gt;\r\n" +
		"\t<singlevals>\r\n" +
		"\t\t<singleval value=\"true\" anothervalue=\"2\" />\r\n" +
		"\t\t<singleval value='false' anothervalue='3' />\r\n" +
		"\t</singlevals>\r\n" +
		"</parser>\r\n"; }}
}
}
