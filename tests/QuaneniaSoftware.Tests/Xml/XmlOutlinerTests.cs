using System.Collections.Generic;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.Xml.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.Xml {

	/// <summary>
	/// The XML outliner gives a fold for each element with child nodes, from just after its name to just before the end
	/// tag closes; only nested elements count as implementation.
	/// </summary>
	[Collection("AmbientParseRequestDispatcher")]
	public class XmlOutlinerTests {

		/// <summary>
		/// The nodes of a small document, read from the outlining source as the outlining manager reads them: each
		/// fold's text and whether it counts as implementation; elements with no child nodes (empty, self-closed or text
		/// only) give none.
		/// </summary>
		[Fact]
		public void ElementsFold() {
			string text = "<root>\n\t<a x=\"1\">t</a>\n\t<b/>\n\t<e></e>\n\t<c>\n\t\t<d>y</d>\n\t</c>\n</root>";
			CodeDocument document = XmlTestLanguage.CreateDocument(text);
			IOutliningSource source = new XmlOutliner().GetOutliningSource(document.CurrentSnapshot);

			List<string> folds = new List<string>();
			Stack<int> starts = new Stack<int>();
			foreach (KeyValuePair<int, KeyValuePair<OutliningNodeAction, IOutliningNodeDefinition>> action in ((RangeOutliningSourceBase)source).GetAllNodeActions()) {
				if (action.Value.Key == OutliningNodeAction.Start)
					starts.Push(action.Key);
				else
					folds.Add(text.Substring(starts.Peek(), action.Key - starts.Pop()) + "|" + action.Value.Value.IsImplementation);
			}

			Assert.Equal(new[] {
				">\n\t\t<d>y</d>\n\t</c|True",
				">\n\t<a x=\"1\">t</a>\n\t<b/>\n\t<e></e>\n\t<c>\n\t\t<d>y</d>\n\t</c>\n</root|False",
			}, folds);
		}

	}

}
