using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Languages.Xml.Ast.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;

namespace QuaneniaSoftware.Text.Languages.Xml.Implementation {

	/// <summary>
	/// Provides completion lists for XML from what the <see cref="IXmlContext"/> at the caret knows: at a start tag name,
	/// the end tag of the open element, the names of the elements already in it and the namespace prefixes in scope; at an
	/// attribute name, the prefixes in scope and the attributes that elements of the same name there have; in the value
	/// of a namespace declaration, the namespaces in scope.
	/// </summary>
	public class XmlCompletionProvider : CompletionProviderBase {

		/// <summary>
		/// Initializes a new instance of the <see cref="XmlCompletionProvider"/> class.
		/// </summary>
		public XmlCompletionProvider() : base("XmlCompletionProvider") {}

		/// <summary>
		/// Adds an item, unless one with the same text is there.
		/// </summary>
		private static void AddItem(Dictionary<string, ICompletionItem> completionItems, string text, CommonImage image, string autoCompletePreText) {
			if ((!String.IsNullOrEmpty(text)) && (!completionItems.ContainsKey(text)))
				completionItems[text] = new CompletionItem(text, new CommonImageSourceProvider(image), null, autoCompletePreText, null);
		}

		/// <summary>
		/// Called when the session is opening for this provider's completion list.
		/// </summary>
		/// <param name="session">The <see cref="ICompletionSession"/> that is opening.</param>
		/// <returns><c>true</c> to indicate that the session should open; otherwise, <c>false</c>.</returns>
		protected virtual bool OnSessionOpening(ICompletionSession session) {
			if (session == null)
				throw new ArgumentNullException("session");

			// Sort by display text
			session.SortItems();
			return true;
		}

		/// <summary>
		/// Requests that a completion session be opened for the specified view.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/>.</param>
		/// <param name="canCommitWithoutPopup">Whether the session may commit without displaying a popup.</param>
		/// <returns><see langword="true"/> if a session was opened; otherwise, <see langword="false"/>.</returns>
		public override bool RequestSession(IEditorView view, bool canCommitWithoutPopup) {
			if (view == null)
				return false;

			IXmlContext context = new XmlContextFactory().CreateContext(view.Selection.EndSnapshotOffset);
			if (context == null)
				return false;

			// The elements already in the innermost open element (as far as the parse data has them), other than the
			// one at the caret
			IXmlElementContext openElement = (((context.ElementHierarchy != null) && (context.ElementHierarchy.Count > 0)) ? context.ElementHierarchy[context.ElementHierarchy.Count - 1] : null);
			Element openElementNode = (openElement != null ? openElement.AstNode as Element : null);
			List<Element> elements = new List<Element>();
			if ((openElementNode != null) && (openElementNode.Content != null)) {
				foreach (IAstNode node in openElementNode.Content.Nodes) {
					Element element = node as Element;
					if ((element != null) && (element.Name != null) && (!element.Contains(context.SnapshotOffset)))
						elements.Add(element);
				}
			}

			Dictionary<string, ICompletionItem> completionItems = new Dictionary<string, ICompletionItem>();
			switch (context.Type) {
				case XmlContextType.StartTagName:
					if (openElement != null) {
						string endTagName = "/" + openElement.StartTagNameSnapshotRange.Text.Trim();
						AddItem(completionItems, endTagName, CommonImage.XmlTag, endTagName + ">");
					}
					foreach (Element element in elements)
						AddItem(completionItems, element.Name.Trim(), CommonImage.XmlTag, null);
					foreach (string namespacePrefix in context.NamespaceDeclarations.Values)
						AddItem(completionItems, (namespacePrefix.Length > 0 ? namespacePrefix + ":" : null), CommonImage.Namespace, null);
					break;

				case XmlContextType.StartTagAttributeName:
					// The attributes of the elements of the same name
					foreach (Element element in elements) {
						if ((context.TargetElement != null) && (element.Name.Trim() == context.TargetElement.StartTagNameSnapshotRange.Text.Trim())) {
							foreach (ElementAttribute attribute in element.Attributes)
								AddItem(completionItems, (attribute.Name != null ? attribute.Name.Trim() : null), CommonImage.XmlAttribute, null);
						}
					}
					foreach (string namespacePrefix in context.NamespaceDeclarations.Values)
						AddItem(completionItems, (namespacePrefix.Length > 0 ? namespacePrefix + ":" : null), CommonImage.Namespace, null);
					break;

				case XmlContextType.StartTagAttributeValue:
					// The namespaces in scope, for a namespace declaration
					if ((context.TargetAttribute != null) && (context.TargetAttribute.NameSnapshotRange.Text.Trim().StartsWith("xmlns", StringComparison.Ordinal))) {
						foreach (string namespaceUri in context.NamespaceDeclarations.Keys)
							AddItem(completionItems, namespaceUri, CommonImage.Namespace, null);
					}
					break;
			}

			if (completionItems.Count > 0) {
				CompletionSession session = new CompletionSession();
				session.CanCommitWithoutPopup = canCommitWithoutPopup;
				session.Context = context;
				foreach (ICompletionItem item in completionItems.Values)
					session.Items.Add(item);

				if (this.OnSessionOpening(session)) {
					// A range that starts before the caret (a partly typed name) is matched and replaced
					if ((context.InitializationSnapshotRange != null) && (context.InitializationSnapshotRange.Value.StartOffset != context.SnapshotOffset.Offset))
						session.Open(view, context.InitializationSnapshotRange.Value.TextRange);
					else
						session.Open(view);
					return true;
				}
			}
			return false;
		}

	}

}
