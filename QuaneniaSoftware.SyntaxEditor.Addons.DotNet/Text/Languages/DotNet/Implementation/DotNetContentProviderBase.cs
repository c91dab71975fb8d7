namespace QuaneniaSoftware.Text.Languages.DotNet.Implementation {

	using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
	using QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;
	using System;
	using System.Text;
	using System.Xml;
	using System.Xml.Linq;

	/// <summary>
	/// Represents a base class for .NET content providers that build their content as an HTML snippet.
	/// </summary>
	public abstract class DotNetContentProviderBase : IContentProvider {

		/// <summary>
		/// Initializes a new instance of the <see cref="DotNetContentProviderBase"/> class.
		/// </summary>
		/// <param name="projectAssembly">The <see cref="IProjectAssembly"/> owning the content; may be <see langword="null"/>.</param>
		protected DotNetContentProviderBase(IProjectAssembly projectAssembly) {
			this.ProjectAssembly = projectAssembly;
		}

		/// <summary>
		/// Appends an image of the specified <see cref="CommonImage"/> key to the specified <see cref="StringBuilder"/>.
		/// </summary>
		/// <param name="htmlSnippet">The <see cref="StringBuilder"/> to which to add the HTML snippet.</param>
		/// <param name="commonImageKey">The name of a <see cref="CommonImage"/> value.</param>
		protected internal static void AppendIcon(StringBuilder htmlSnippet, string commonImageKey) {
			if (htmlSnippet == null)
				throw new ArgumentNullException("htmlSnippet");
			if (string.IsNullOrEmpty(commonImageKey))
				return;

			htmlSnippet.Append("<img src=\"resource:");
			htmlSnippet.Append(HtmlContentProvider.Escape(commonImageKey));
			htmlSnippet.Append("\" align=\"absbottom\" />");
		}

		/// <summary>
		/// Appends the summary of the documentation comment of the specified type to the specified <see cref="StringBuilder"/>.
		/// </summary>
		/// <param name="htmlSnippet">The <see cref="StringBuilder"/> to which to add the HTML snippet.</param>
		/// <param name="typeDef">The type whose documentation is appended; a type parameter shows its <c>typeparam</c> text.</param>
		protected void AppendDocumentationComment(StringBuilder htmlSnippet, ITypeDefinition typeDef) {
			if (typeDef == null)
				return;

			ITypeParameter typeParameter = typeDef as ITypeParameter;
			if (typeParameter != null) {
				// A type parameter is documented on the member or type that declares it
				string ownerComment = (typeParameter.DeclaringMember != null ? typeParameter.DeclaringMember.DocumentationComment :
					(typeParameter.DeclaringType != null ? typeParameter.DeclaringType.DocumentationComment : null));
				if (!string.IsNullOrEmpty(ownerComment))
					this.AppendDocumentationText(htmlSnippet, new DocumentationProvider(ownerComment).GetTypeParameter(typeParameter.Name));
				return;
			}

			if (!string.IsNullOrEmpty(typeDef.DocumentationComment))
				this.AppendDocumentationText(htmlSnippet, new DocumentationProvider(typeDef.DocumentationComment).GetSummary());
		}

		/// <summary>
		/// Appends the summary of the documentation comment of the specified member to the specified <see cref="StringBuilder"/>.
		/// </summary>
		/// <param name="htmlSnippet">The <see cref="StringBuilder"/> to which to add the HTML snippet.</param>
		/// <param name="memberDef">The member whose documentation is appended.</param>
		protected void AppendDocumentationComment(StringBuilder htmlSnippet, ITypeMemberDefinition memberDef) {
			if ((memberDef != null) && (!string.IsNullOrEmpty(memberDef.DocumentationComment)))
				this.AppendDocumentationText(htmlSnippet, new DocumentationProvider(memberDef.DocumentationComment).GetSummary());
		}

		/// <summary>
		/// Appends the documentation of the named parameter of the specified member to the specified <see cref="StringBuilder"/>.
		/// </summary>
		/// <param name="htmlSnippet">The <see cref="StringBuilder"/> to which to add the HTML snippet.</param>
		/// <param name="memberDef">The member declaring the parameter.</param>
		/// <param name="parameterName">The name of the parameter.</param>
		protected void AppendDocumentationComment(StringBuilder htmlSnippet, ITypeMemberDefinition memberDef, string parameterName) {
			if ((memberDef != null) && (!string.IsNullOrEmpty(memberDef.DocumentationComment)) && (!string.IsNullOrEmpty(parameterName)))
				this.AppendDocumentationText(htmlSnippet, new DocumentationProvider(memberDef.DocumentationComment).GetParameter(parameterName), parameterName);
		}

		/// <summary>
		/// Appends documentation XML, converted to HTML, on a new line.
		/// </summary>
		/// <param name="htmlSnippet">The <see cref="StringBuilder"/> to which to add the HTML snippet.</param>
		/// <param name="xml">The inner XML of a documentation element.</param>
		/// <param name="label">An optional bold label written before the text.</param>
		private void AppendDocumentationText(StringBuilder htmlSnippet, string xml, string label = null) {
			if (htmlSnippet == null)
				throw new ArgumentNullException("htmlSnippet");
			if (string.IsNullOrEmpty(xml))
				return;

			StringBuilder text = new StringBuilder();
			try {
				foreach (XNode node in XElement.Parse("<doc>" + xml + "</doc>").Nodes())
					this.AppendDocumentationNode(text, node);
			}
			catch (XmlException) {
				text.Clear();
				text.Append(HtmlContentProvider.Escape(xml));
			}

			string content = text.ToString().Trim();
			if (content.Length == 0)
				return;

			htmlSnippet.Append("<br/>");
			if (label != null) {
				htmlSnippet.Append("<b>");
				htmlSnippet.Append(HtmlContentProvider.Escape(label));
				htmlSnippet.Append(":</b> ");
			}
			htmlSnippet.Append("<span style=\"color: green;\">");
			htmlSnippet.Append(content);
			htmlSnippet.Append("</span>");
		}

		/// <summary>
		/// Appends one documentation XML node as HTML.
		/// </summary>
		/// <param name="text">The <see cref="StringBuilder"/> to which to add the HTML.</param>
		/// <param name="node">The node to convert.</param>
		private void AppendDocumentationNode(StringBuilder text, XNode node) {
			XText textNode = node as XText;
			if (textNode != null) {
				// Collapse the line breaks and indentation of the source comment
				text.Append(HtmlContentProvider.Escape(string.Join(" ", textNode.Value.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))));
				if ((textNode.Value.Length > 0) && char.IsWhiteSpace(textNode.Value[textNode.Value.Length - 1]))
					text.Append(" ");
				return;
			}

			XElement element = node as XElement;
			if (element == null)
				return;

			switch (element.Name.LocalName) {
				case "see":
				case "seealso": {
					XAttribute cref = element.Attribute("cref");
					XAttribute langword = element.Attribute("langword");
					if (cref != null)
						text.Append(HtmlContentProvider.Escape(this.FormatCRef(cref.Value)));
					else if (langword != null)
						text.Append(HtmlContentProvider.Escape(langword.Value));
					text.Append(" ");
					return;
				}
				case "paramref":
				case "typeparamref": {
					XAttribute name = element.Attribute("name");
					if (name != null) {
						text.Append(HtmlContentProvider.Escape(name.Value));
						text.Append(" ");
					}
					return;
				}
				case "para":
				case "br":
					text.Append("<br/>");
					break;
			}

			foreach (XNode childNode in element.Nodes())
				this.AppendDocumentationNode(text, childNode);
		}

		/// <summary>
		/// Returns the fully formatted cref value suitable for display.
		/// </summary>
		/// <param name="cref">The cref reference to format.</param>
		/// <returns>The fully formatted cref value suitable for display.</returns>
		protected virtual string FormatCRef(string cref) {
			// Remove the leading member kind and colon
			if ((cref != null) && (cref.Length >= 2) && (cref[1] == ':'))
				cref = cref.Substring(2);
			return cref;
		}

		/// <summary>
		/// Returns the content: a <see cref="HtmlContentProvider"/>'s content built from <see cref="GetHtmlSnippet"/>.
		/// </summary>
		/// <returns>The content, or <see langword="null"/> when there is no HTML snippet.</returns>
		public virtual object GetContent() {
			string htmlSnippet = this.GetHtmlSnippet();
			return (htmlSnippet != null ? new HtmlContentProvider(htmlSnippet).GetContent() : null);
		}

		/// <summary>
		/// Returns the content as HTML.
		/// </summary>
		/// <returns>The content as HTML.</returns>
		public abstract string GetHtmlSnippet();

		/// <summary>
		/// Gets the <see cref="IProjectAssembly"/> owning the content.
		/// </summary>
		/// <value>The <see cref="IProjectAssembly"/> owning the content.</value>
		protected IProjectAssembly ProjectAssembly { get; private set; }

	}
}
