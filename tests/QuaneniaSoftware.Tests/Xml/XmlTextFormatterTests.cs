using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.Xml;
using QuaneniaSoftware.Text.Languages.Xml.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.Xml {

	/// <summary>
	/// The XML formatter indents XML by element depth and handles attribute spacing and empty lines as its modes say.
	/// </summary>
	[Collection("AmbientParseRequestDispatcher")]
	public class XmlTextFormatterTests {

		private const string Snippet = "<root>\n<a  x=\"1\"   y=\"2\"/>\n\n\n      <b>\n<c>t</c>\n    </b>\n</root>";

		private static string Format(string text, XmlAttributeSpacingMode attributeSpacingMode, XmlElementSpacingMode elementSpacingMode) {
			CodeDocument document = XmlTestLanguage.CreateDocument(text);
			document.TabSize = 2;
			document.AutoConvertTabsToSpaces = true;
			XmlTextFormatter formatter = new XmlTextFormatter() { AttributeSpacingMode = attributeSpacingMode, ElementSpacingMode = elementSpacingMode };
			formatter.Format(document.CurrentSnapshot.SnapshotRange);
			return document.CurrentSnapshot.Text;
		}

		/// <summary>
		/// Each line is indented by its element depth; the spacing modes shape attributes and empty lines.
		/// </summary>
		[Theory]
		[InlineData(XmlAttributeSpacingMode.Preserve, XmlElementSpacingMode.Preserve, "<root>\n  <a  x=\"1\"   y=\"2\"/>\n\n\n  <b>\n    <c>t</c>\n  </b>\n</root>")]
		[InlineData(XmlAttributeSpacingMode.NormalizeWhitespace, XmlElementSpacingMode.NormalizeEmptyLines, "<root>\n  <a x=\"1\" y=\"2\"/>\n\n  <b>\n    <c>t</c>\n  </b>\n</root>")]
		[InlineData(XmlAttributeSpacingMode.SeparateLines, XmlElementSpacingMode.RemoveEmptyLines, "<root>\n  <a x=\"1\"\n    y=\"2\"/>\n  <b>\n    <c>t</c>\n  </b>\n</root>")]
		public void SnippetIsFormatted(XmlAttributeSpacingMode attributeSpacingMode, XmlElementSpacingMode elementSpacingMode, string expected) {
			Assert.Equal(expected, Format(Snippet, attributeSpacingMode, elementSpacingMode));
		}

	}

}
