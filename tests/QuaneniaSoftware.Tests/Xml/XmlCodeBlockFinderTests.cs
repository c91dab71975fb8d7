using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.Xml.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.Xml {

	/// <summary>
	/// The XML code block finder expands a selection in an element by its name, its attributes and the element.
	/// </summary>
	[Collection("AmbientParseRequestDispatcher")]
	public class XmlCodeBlockFinderTests {

		/// <summary>
		/// From a caret in a start tag name, each expansion selects the name, then the element; from a caret in an
		/// attribute, the attribute, then all attributes, then the element.
		/// </summary>
		[Theory]
		[InlineData("it", "item", "<item name=\"ab\" size='2'>t</item>")]
		[InlineData("siz", "size='2'", "name=\"ab\" size='2'", "<item name=\"ab\" size='2'>t</item>")]
		public void SelectionExpandsByCodeBlock(string caretAfter, params string[] expectedSelections) {
			string text = "<root>\n\t<item name=\"ab\" size='2'>t</item>\n</root>";
			CodeDocument document = XmlTestLanguage.CreateDocument(text);
			XmlCodeBlockFinder finder = new XmlCodeBlockFinder();

			List<string> selections = new List<string>();
			TextSnapshotRange range = new TextSnapshotRange(document.CurrentSnapshot, text.IndexOf(caretAfter, StringComparison.Ordinal) + caretAfter.Length);
			for (int index = 0; index < expectedSelections.Length; index++) {
				range = finder.FindContaining(range);
				selections.Add(range.Text);
			}

			Assert.Equal(expectedSelections, selections);
		}

	}

}
