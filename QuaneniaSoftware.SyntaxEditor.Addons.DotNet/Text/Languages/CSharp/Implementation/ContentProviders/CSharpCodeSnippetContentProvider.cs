namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation.ContentProviders {


	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;
	using System;
	using System.Text;


	/// <summary>
	/// Represents a content provider for a C# <see cref="ICodeSnippetMetadata"/>.
	/// </summary>
	internal class CSharpCodeSnippetContentProvider : CSharpContentProviderBase {
		/// <summary>
		/// Never null after construction; GetHtmlSnippet dereferences it without checking.
		/// </summary>
		private ICodeSnippetMetadata codeSnippetMetadata;

		/// <summary>
		/// Initializes a new instance of the <see cref="CSharpCodeSnippetContentProvider"/> class.
		/// </summary>
		/// <param name="codeSnippetMetadata">A <see cref="ICodeSnippetMetadata"/> that describes the code snippet.</param>
		/// <exception cref="ArgumentNullException">The <paramref name="codeSnippetMetadata"/> is a <see langword="null"/> reference (<c>Nothing</c> in Visual Basic).</exception>
		public CSharpCodeSnippetContentProvider(ICodeSnippetMetadata codeSnippetMetadata)
			: base(null) {
			// Validate the parameters
			if (codeSnippetMetadata == null)
				throw new ArgumentNullException("codeSnippetMetadata");
			
			// Copy information about the code snippet
			this.codeSnippetMetadata = codeSnippetMetadata;
		}

		/// <summary>
		/// Returns an HTML-formatted snippet of content that represents the item.
		/// </summary>
		/// <returns>An HTML-formatted snippet of content that represents the item.</returns>
		public override string GetHtmlSnippet() {
			StringBuilder result = new StringBuilder();

			// Prefix
			string prefix = Products.SyntaxEditor.Addons.DotNet.SR.GetString(Products.SyntaxEditor.Addons.DotNet.SRName.IntelliPromptPopupContentCSharpCodeSnippetPrefix);
			// An empty localized prefix omits the gray italic block entirely, so no stray trailing
			// space is emitted.
			if (!string.IsNullOrEmpty(prefix)) {
				result.Append("<i style=\"color: gray;\">");
				result.Append(HtmlContentProvider.Escape(prefix));
				result.Append("</i> ");
			}

			// Title
			if (!string.IsNullOrEmpty(this.codeSnippetMetadata.Title))
				result.Append(HtmlContentProvider.Escape(this.codeSnippetMetadata.Title));

			// Description
			if (!string.IsNullOrEmpty(this.codeSnippetMetadata.Description)) {
				// The line break is only added when a title precedes it, so a description-only
				// snippet does not start with an empty line.
				if (!string.IsNullOrEmpty(this.codeSnippetMetadata.Title))
					result.Append("<br/>");

				result.Append("<span style=\"color: green;\">");
				// Like the prefix and title, the description is escaped before it is appended.
				result.Append(HtmlContentProvider.Escape(this.codeSnippetMetadata.Description));
				result.Append("</span> ");
			}

			// With no prefix, title or description, this returns an empty string rather than null.
			return result.ToString();
		}

	}
}
