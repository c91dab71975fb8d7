using System;
using System.Text;
using QuaneniaSoftware.Products.SyntaxEditor.Addons.Xml;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;

namespace QuaneniaSoftware.Text.Languages.Xml.Implementation.ContentProviders {

	/// <summary>
	/// Represents a content provider for the element whose start tag name an <see cref="IXmlContext"/> targets: its name,
	/// its namespace and its parent element.
	/// </summary>
	internal class XmlStartTagNameContentProvider : HtmlContentProvider {

		/// <summary>
		/// Initializes a new instance of the <see cref="XmlStartTagNameContentProvider"/> class.
		/// </summary>
		/// <param name="context">The <see cref="IXmlContext"/> whose target element is described.</param>
		public XmlStartTagNameContentProvider(IXmlContext context) : base(GetHtmlSnippet(context)) {}

		/// <summary>
		/// Returns the HTML snippet for the target element of the specified context.
		/// </summary>
		/// <param name="context">The <see cref="IXmlContext"/>.</param>
		/// <returns>A string formatted in HTML; <see langword="null"/> when the context targets no named element.</returns>
		private static string GetHtmlSnippet(IXmlContext context) {
			if (context == null)
				throw new ArgumentNullException("context");

			IXmlElementContext element = context.TargetElement;
			if ((element == null) || (String.IsNullOrEmpty(element.Name)))
				return null;

			StringBuilder builder = new StringBuilder();
			string name = (element.NamespacePrefix != null ? element.NamespacePrefix + ":" + element.Name : element.Name);
			builder.Append(SR.GetString(SRName.IntelliPromptPopupContentElement, HtmlContentProvider.Escape(name)));
			if (!String.IsNullOrEmpty(element.Namespace)) {
				builder.Append("<br/>");
				builder.Append(SR.GetString(SRName.IntelliPromptPopupContentNamespace, HtmlContentProvider.Escape(element.Namespace)));
			}
			if ((context.ElementHierarchy != null) && (context.ElementHierarchy.Count > 0)) {
				IXmlElementContext parentElement = context.ElementHierarchy[context.ElementHierarchy.Count - 1];
				if ((parentElement != null) && (!String.IsNullOrEmpty(parentElement.Name))) {
					builder.Append("<br/>");
					builder.Append(SR.GetString(SRName.IntelliPromptPopupContentParentElement, HtmlContentProvider.Escape(parentElement.Name)));
				}
			}
			return builder.ToString();
		}

		/// <summary>
		/// Returns the content to display.
		/// </summary>
		/// <returns>The content to display; <see langword="null"/> when the context targets no named element.</returns>
		public override object GetContent() {
			return (this.HtmlSnippet != null ? base.GetContent() : null);
		}

	}

}
