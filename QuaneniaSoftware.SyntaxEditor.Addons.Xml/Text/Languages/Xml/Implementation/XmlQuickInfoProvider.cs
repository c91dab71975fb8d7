using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Languages.Xml.Implementation.ContentProviders;
using QuaneniaSoftware.Text.Utility;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;

namespace QuaneniaSoftware.Text.Languages.Xml.Implementation {
	
	/// <summary>
	/// Provides quickinfo support for XML.
	/// </summary>
	public class XmlQuickInfoProvider : QuickInfoProviderBase {
		
		/// <summary>
		/// Gets a <see cref="Type"/> describing the context used by the provider.
		/// </summary>
		protected override IEnumerable<Type> ContextTypes {
			// Only XML contexts are accepted by this provider.
			get { return new[] { typeof(IXmlContext) }; }
		}

		/// <summary>
		/// Initializes a new instance of the XmlQuickInfoProvider class.
		/// </summary>
		public XmlQuickInfoProvider()
			: base("XML", new Ordering("CollapsedRegion", OrderPlacement.Before), new Ordering("SquiggleTag", OrderPlacement.Before)) {}
		
		/// <summary>
		/// Gets a language-specific context provider that will be passed to the quickinfo request.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to get the quickinfo for.</param>
		/// <param name="offset">The document offset to get the quickinfo at.</param>
		/// <returns>Any language-specific data to be passed to the quickinfo request.</returns>
		public override object GetContext(IEditorView view, int offset) {
			return XmlSyntaxLanguage.GetContext(view, offset);
		}
		
		/// <summary>
		/// Requests a session of this provider.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to request the session for.</param>
		/// <param name="context">A language-specific context provider, if applicable.</param>
		/// <returns><see langword="true"/> if a session was opened; otherwise, a <see langword="false" />.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="view"/> is <see langword="null"/>.</exception>
		protected override bool RequestSession(IEditorView view, object context) {
			if (view == null)
				throw new ArgumentNullException("view");

			var xmlContext = context as IXmlContext;
			if (xmlContext != null) {
				// Without an initialization range there is no place to anchor the popup, so no
				// session opens.
				if (xmlContext.InitializationSnapshotRange != null) {
					var session = new QuickInfoSession();
					session.Context = context;
					// Only attribute and start tag contexts produce content; other types leave it
					// null and return false.
					switch (xmlContext.Type) {
						case XmlContextType.StartTagAttributeName:
							session.Content = new XmlAttributeNameContentProvider(xmlContext).GetContent();
							break;
	
						case XmlContextType.StartTagName:
							session.Content = new XmlStartTagNameContentProvider(xmlContext).GetContent();
							break;
					}
					
					if (session.Content != null) {
						// When the request did not come from the mouse, the caret is scrolled into
						// view so the popup shows beside it.
						if (!this.CanTrackMouseInput)
							view.Scroller.ScrollToCaret();
						
						session.Open(view, xmlContext.InitializationSnapshotRange.Value);

						return true;
					}
				}
			}

			return false;
		}
	}
}
