using System;
using System.Reflection;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.Xml.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using Xunit;

namespace QuaneniaSoftware.Tests.Xml {

	/// <summary>
	/// The XML end tag auto-completer, run when '>' is typed, adds the end tag of the start tag just closed unless it is
	/// already there.
	/// </summary>
	[Collection("AmbientParseRequestDispatcher")]
	public class XmlEndTagAutoCompleterTests {

		/// <summary>
		/// The one member of a view that the completer reads: a reader at the caret of the document's current snapshot.
		/// </summary>
		public class CaretView : DispatchProxy {
			public ITextDocument Document;
			public int Caret;

			protected override object Invoke(MethodInfo targetMethod, object[] args) {
				if (targetMethod.Name == "GetReader")
					return this.Document.CurrentSnapshot.GetReader(this.Caret);
				throw new NotSupportedException(targetMethod.Name);
			}
		}

		/// <summary>
		/// With the caret after a typed '>' (at '|'), the end tag is inserted after the caret, or nothing is done.
		/// </summary>
		[Theory]
		[InlineData("<root>|", "<root></root>")]
		[InlineData("<root>\n\t<a x=\"1\">|\n</root>", "<root>\n\t<a x=\"1\"></a>\n</root>")]
		[InlineData("<root>|</root>", "<root></root>")]
		[InlineData("<root><a/>|</root>", "<root><a/></root>")]
		[InlineData("<root><a>|</root>", "<root><a></a></root>")]
		[InlineData("<root><a>|<b/></root>", "<root><a></a><b/></root>")]
		public void EndTagCompletes(string textWithCaret, string expected) {
			int caret = textWithCaret.IndexOf('|');
			CodeDocument document = XmlTestLanguage.CreateDocument(textWithCaret.Remove(caret, 1));
			IEditorView view = DispatchProxy.Create<IEditorView, CaretView>();
			((CaretView)(object)view).Document = document;
			((CaretView)(object)view).Caret = caret;

			new XmlEndTagAutoCompleter().AutoComplete(view);

			Assert.Equal(expected, document.CurrentSnapshot.Text);
		}

	}

}
