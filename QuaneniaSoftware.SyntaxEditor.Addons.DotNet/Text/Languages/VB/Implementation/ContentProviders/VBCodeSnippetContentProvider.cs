namespace QuaneniaSoftware.Text.Languages.VB.Implementation.ContentProviders {

	using QuaneniaSoftware.Products.SyntaxEditor.Addons.DotNet;
	using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Text;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;

	/// <summary>
	/// Represents a content provider that encapsulates a code snippet.
	/// </summary>
	internal class VBCodeSnippetContentProvider : VBContentProviderBase {

		/// <summary>
		/// This field is set once in the constructor and is never null afterwards.
		/// </summary>
		private ICodeSnippetMetadata codeSnippetMetadata;

		/// <summary>
		/// Initializes a new instance of the <see cref="VBCodeSnippetContentProvider"/> class.
		/// </summary>
		/// <param name="codeSnippetMetadata">An <see cref="ICodeSnippetMetadata"/> that encapsulates the data for the code snippet.</param>
		public VBCodeSnippetContentProvider(ICodeSnippetMetadata codeSnippetMetadata) : base(null) {
			if (codeSnippetMetadata == null)
				throw new ArgumentNullException("codeSnippetMetadata");
			this.codeSnippetMetadata = codeSnippetMetadata;
		}

		/// <summary>
		/// Returns the snippet contents as HTML.
		/// </summary>
		/// <returns>
		/// The snippet contents as HTML.
		/// </returns>
		public override string GetHtmlSnippet() {
			StringBuilder htmlSnippet = new StringBuilder();

			// The prefix is added only when the localized text is not empty, so an empty resource
			// leaves no stray italic tag.
			string codeSnippetPrefixText = SR.GetString(SRName.IntelliPromptPopupContentVBCodeSnippetPrefix);
			if (!string.IsNullOrEmpty(codeSnippetPrefixText)) {
				htmlSnippet.Append("<i style=\"color: gray;\">");
				htmlSnippet.Append(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation.HtmlContentProvider.Escape(codeSnippetPrefixText));
				htmlSnippet.Append("</i> ");
			}

			if (!string.IsNullOrEmpty(this.codeSnippetMetadata.Title))
				htmlSnippet.Append(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation.HtmlContentProvider.Escape(this.codeSnippetMetadata.Title));

			if (!string.IsNullOrEmpty(this.codeSnippetMetadata.Description)) {
				// The line break is written only when a title came before it, so a description on
				// its own does not start with a blank line.
				if (!string.IsNullOrEmpty(this.codeSnippetMetadata.Title))
					htmlSnippet.Append("<br/>");

				htmlSnippet.Append("<span style=\"color: green;\">");
				htmlSnippet.Append(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation.HtmlContentProvider.Escape(this.codeSnippetMetadata.Description));
				htmlSnippet.Append("</span> ");
			}

			return htmlSnippet.ToString();
		}
	}
}
