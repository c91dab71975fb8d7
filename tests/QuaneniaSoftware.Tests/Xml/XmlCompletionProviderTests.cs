using System;
using System.Linq;
using System.Reflection;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.Xml.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using Xunit;

namespace QuaneniaSoftware.Tests.Xml {

	/// <summary>
	/// The completion provider that the XML syntax language registers, whose session the language requests after a typed '&lt;',
	/// a space in a tag or a quote. The session's popup cannot be shown off Windows: the list is taken as it opens.
	/// </summary>
	[Collection("AmbientParseRequestDispatcher")]
	public class XmlCompletionProviderTests {

		/// <summary>
		/// The members of a view that the provider reads: its selection, and the selection's end at the caret.
		/// </summary>
		public class Caret : DispatchProxy {
			public TextSnapshotOffset Offset;

			protected override object Invoke(MethodInfo targetMethod, object[] args) {
				if (targetMethod.Name == "get_EndSnapshotOffset")
					return this.Offset;
				if (targetMethod.Name == "get_Selection") {
					IEditorViewSelection selection = DispatchProxy.Create<IEditorViewSelection, Caret>();
					((Caret)(object)selection).Offset = this.Offset;
					return selection;
				}
				throw new NotSupportedException(targetMethod.Name);
			}
		}

		/// <summary>
		/// Keeps the session that would open.
		/// </summary>
		private class Provider : XmlCompletionProvider {
			public ICompletionSession Session;

			protected override bool OnSessionOpening(ICompletionSession session) {
				this.Session = session;
				return false;
			}
		}

		/// <summary>
		/// After a '&lt;' typed in an element's content the list holds the end tag of that element and the elements already
		/// in it.
		/// </summary>
		[Fact]
		public void AfterTypedTagStartListsEndTagAndElementsInTheOpenElement() {
			string text = "<root>\n\t<item a=\"1\"/>\n\t<\n";
			CodeDocument document = XmlTestLanguage.CreateDocument(text);
			IEditorView view = DispatchProxy.Create<IEditorView, Caret>();
			((Caret)(object)view).Offset = new TextSnapshotOffset(document.CurrentSnapshot, text.LastIndexOf('<') + 1);
			Provider provider = new Provider();

			provider.RequestSession(view, false);

			Assert.Equal(new[] { "/root", "item" }, provider.Session.Items.Select(i => i.Text).OrderBy(t => t, StringComparer.Ordinal));
		}

	}

}
