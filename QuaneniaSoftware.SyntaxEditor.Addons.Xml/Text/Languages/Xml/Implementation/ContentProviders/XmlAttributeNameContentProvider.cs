using System;
using System.Text;
using QuaneniaSoftware.Products.SyntaxEditor.Addons.Xml;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;

namespace QuaneniaSoftware.Text.Languages.Xml.Implementation.ContentProviders {

	/// <summary>
	/// Represents a content provider for the attribute that an <see cref="IXmlContext"/> targets: its name, its namespace
	/// and the element it belongs to.
	/// </summary>
	internal class XmlAttributeNameContentProvider : HtmlContentProvider {

		/// <summary>
		/// Initializes a new instance of the <see cref="XmlAttributeNameContentProvider"/> class.
		/// </summary>
		/// <param name="context">The <see cref="IXmlContext"/> whose target attribute is described.</param>
		public XmlAttributeNameContentProvider(IXmlContext context) : base(GetHtmlSnippet(context)) {}

		/// <summary>
		/// Returns the HTML snippet for the target attribute of the specified context.
		/// </summary>
		/// <param name="context">The <see cref="IXmlContext"/>.</param>
		/// <returns>A string formatted in HTML; <see langword="null"/> when the context targets no attribute.</returns>
		private static string GetHtmlSnippet(IXmlContext context) {
			if (context == null)
				throw new ArgumentNullException("context");

			IXmlAttributeContext attribute = context.TargetAttribute;
			if ((attribute == null) || (String.IsNullOrEmpty(attribute.Name)))
				return null;

			StringBuilder builder = new StringBuilder();
			string name = (attribute.NamespacePrefix != null ? attribute.NamespacePrefix + ":" + attribute.Name : attribute.Name);
			builder.Append(SR.GetString(SRName.IntelliPromptPopupContentAttribute, HtmlContentProvider.Escape(name)));
			if (!String.IsNullOrEmpty(attribute.Namespace)) {
				builder.Append("<br/>");
				builder.Append(SR.GetString(SRName.IntelliPromptPopupContentNamespace, HtmlContentProvider.Escape(attribute.Namespace)));
			}
			if ((attribute.Element != null) && (!String.IsNullOrEmpty(attribute.Element.Name))) {
				builder.Append("<br/>");
				builder.Append(SR.GetString(SRName.IntelliPromptPopupContentParentElement, HtmlContentProvider.Escape(attribute.Element.Name)));
			}
			return builder.ToString();
		}

		/// <summary>
		/// Returns the content to display.
		/// </summary>
		/// <returns>The content to display; <see langword="null"/> when the context targets no attribute.</returns>
		public override object GetContent() {
			return (this.HtmlSnippet != null ? base.GetContent() : null);
		}

	}

}
