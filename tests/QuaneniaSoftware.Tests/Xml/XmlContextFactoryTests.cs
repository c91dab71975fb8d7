using System;
using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.Xml;
using QuaneniaSoftware.Text.Languages.Xml.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.Xml {

	/// <summary>
	/// The XML context factory gives, at a caret offset, the kind of place, the element hierarchy, the target element or
	/// attribute and the namespace prefixes.
	/// </summary>
	[Collection("AmbientParseRequestDispatcher")]
	public class XmlContextFactoryTests {

		private const string Text = "<root xmlns:x=\"urn:x\">\n\t<outer>\n\t\t<done/>\n\t\t<x:item name=\"ab\" size='2' />\n\t</outer>\n</root>";

		private static IXmlContext CreateContext(string text, int offset) {
			CodeDocument document = XmlTestLanguage.CreateDocument(text);
			return new XmlContextFactory().CreateContext(new TextSnapshotOffset(document.CurrentSnapshot, offset));
		}

		/// <summary>
		/// Inside an attribute value the context is that value, with its attribute, its element (in the namespace its
		/// prefix maps to), the ancestors outermost first, and the prefix mappings in scope.
		/// </summary>
		[Fact]
		public void InsideAttributeValue() {
			IXmlContext context = CreateContext(Text, Text.IndexOf("ab\"", StringComparison.Ordinal) + 1);

			Assert.Equal(XmlContextType.StartTagAttributeValue, context.Type);
			Assert.Equal("ab", context.InitializationSnapshotRange.Value.Text);
			Assert.Equal("name", context.TargetAttribute.Name);
			Assert.Equal("item", context.TargetElement.Name);
			Assert.Equal("x", context.TargetElement.NamespacePrefix);
			Assert.Equal("urn:x", context.TargetElement.Namespace);
			Assert.Equal(new[] { "root", "outer" }, context.ElementHierarchy.Select(e => e.Name));
			Assert.Equal("x", context.NamespaceDeclarations["urn:x"]);
		}

		/// <summary>
		/// Inside a start tag the context tells a start tag name from a place for an attribute name, and targets the
		/// tag's element with its attributes.
		/// </summary>
		[Theory]
		[InlineData("<x:it", XmlContextType.StartTagName, "x:item")]
		[InlineData("nam", XmlContextType.StartTagAttributeName, "name")]
		[InlineData("'2' ", XmlContextType.StartTagAttributeName, "")]
		public void InsideStartTag(string caretBefore, XmlContextType expectedType, string expectedRangeText) {
			int offset = Text.IndexOf(caretBefore, StringComparison.Ordinal) + caretBefore.Length;
			IXmlContext context = CreateContext(Text, offset);

			Assert.Equal(expectedType, context.Type);
			Assert.Equal(expectedRangeText, context.InitializationSnapshotRange.Value.Text);
			Assert.Equal("item", context.TargetElement.Name);
			Assert.Equal(new[] { "name", "size" }, context.TargetElement.Attributes.Values.Select(a => a.Name).OrderBy(n => n));
			Assert.Equal(new[] { "root", "outer" }, context.ElementHierarchy.Select(e => e.Name));
		}

		/// <summary>
		/// Right after a '&lt;' typed in content, the context is a start tag name to be entered, with the ancestors.
		/// </summary>
		[Fact]
		public void AfterTypedTagStart() {
			string text = "<root>\n\t<outer>\n\t\t<\n\t</outer>\n</root>";
			IXmlContext context = CreateContext(text, text.IndexOf("<\n", StringComparison.Ordinal) + 1);

			Assert.Equal(XmlContextType.StartTagName, context.Type);
			Assert.Equal(new[] { "root", "outer" }, context.ElementHierarchy.Select(e => e.Name));
		}

	}

}
