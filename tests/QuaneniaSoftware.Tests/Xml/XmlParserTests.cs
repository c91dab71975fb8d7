using System;
using System.Linq;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.Xml.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.Xml.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.Xml {

	/// <summary>
	/// The XML grammar parses XML into its syntax tree and reports where the document is not well-formed.
	/// </summary>
	[Collection("AmbientParseRequestDispatcher")]
	public class XmlParserTests {

		private static IXmlParseData Parse(string text) {
			CodeDocument document = XmlTestLanguage.CreateDocument(text);
			return (IXmlParseData)document.ParseData;
		}

		/// <summary>
		/// A small document gives the tree of its nodes, with names, the namespace declaration's value, content and end
		/// tags, and no errors.
		/// </summary>
		[Fact]
		public void SmallDocumentParsesIntoTheTree() {
			IXmlParseData data = Parse("<?xml version=\"1.0\"?>\n<root a=\"1\" xmlns:x=\"urn:x\">\n\t<x:item>text</x:item>\n\t<empty/>\n\t<!-- note -->\n</root>\n");

			Assert.Empty(data.Errors);
			Assert.True(data.IsWellFormed);
			CompilationUnit unit = (CompilationUnit)data.Ast;
			Assert.IsType<ProcessingInstruction>(unit.Nodes[0]);
			Element root = (Element)unit.Nodes[1];
			Assert.Equal("root", root.Name);
			Assert.Equal(new[] { "a", "xmlns:x" }, root.Attributes.Select(a => a.Name));
			Assert.Equal(new[] { null, "urn:x" }, root.Attributes.Select(a => a.TextValue));
			Assert.NotNull(root.EndTag);
			Assert.Equal(new[] { "x:item", "empty", null }, root.Content.Nodes.Select(n => (n as Element)?.Name));
			Assert.IsType<Comment>(root.Content.Nodes[2]);
			Element item = (Element)root.Content.Nodes[0];
			Assert.NotNull(item.EndTag);
			Element empty = (Element)root.Content.Nodes[1];
			Assert.Null(empty.Content);
			Assert.Null(empty.EndTag);
		}

		/// <summary>
		/// An ill-formed document is reported with the error its fault gives, and is not well-formed.
		/// </summary>
		[Theory]
		[InlineData("<root><a></root>", "ParseErrorTagNotClosed:{0}")]
		[InlineData("<root><a>", "ParseErrorTagNotClosed:{0}")]
		[InlineData("<root></b></root>", "ParseErrorExpectingEndTag:root")]
		[InlineData("<root/></b>", "ParseErrorNotExpectingEndTag:b")]
		[InlineData("<a/><b/>", "ParseErrorMultipleRootElements:{0}")]
		[InlineData("<!-- only -->", "ParseErrorNoRootElement:{0}")]
		public void IllFormedDocumentIsReported(string text, string expectedError) {
			IXmlParseData data = Parse(text);

			Assert.Contains(expectedError, data.Errors.Select(e => e.Description));
			Assert.False(data.IsWellFormed);
		}

	}

}
