using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.Xml.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining;
using Xunit;

namespace QuaneniaSoftware.Tests.Xml {

	/// <summary>
	/// 022's outliner gives a fold for each element with content, from just after its name to just before the end
	/// tag closes; only nested elements count as implementation.
	/// </summary>
	[Collection("AmbientParseRequestDispatcher")]
	public class XmlOutlinerTests {

		/// <summary>
		/// The nodes of a small document, read from the outlining source as the outlining manager reads them: each
		/// fold's text and whether it counts as implementation; empty and self-closed elements give none.
		/// </summary>
		[Fact]
		public void ElementsFold() {
			string text = "<root>\n\t<a x=\"1\">t</a>\n\t<b/>\n\t<e></e>\n\t<c>\n\t\t<d>y</d>\n\t</c>\n</root>";
			CodeDocument document = XmlTestLanguage.CreateDocument(text);
			IOutliningSource source = new XmlOutliner().GetOutliningSource(document.CurrentSnapshot);

			List<string> folds = new List<string>();
			Stack<int> starts = new Stack<int>();
			int offset = 0;
			IOutliningNodeDefinition definition;
			OutliningNodeAction action;
			while ((action = source.GetNodeAction(ref offset, out definition)) != OutliningNodeAction.None) {
				if (action == OutliningNodeAction.Start)
					starts.Push(offset);
				else
					folds.Add(text.Substring(starts.Peek(), offset - starts.Pop()) + "|" + definition.IsImplementation);
				offset++;
			}

			Assert.Equal(new[] {
				" x=\"1\">t</a|True",
				">y</d|True",
				">\n\t\t<d>y</d>\n\t</c|True",
				">\n\t<a x=\"1\">t</a>\n\t<b/>\n\t<e></e>\n\t<c>\n\t\t<d>y</d>\n\t</c>\n</root|False",
			}, folds);
		}

	}

}
