using System;
using System.Text;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;
namespace QuaneniaSoftware.Text.Languages.VB.Implementation.ContentProviders {
	
	/// <summary>
	/// Represents an IntelliPrompt content provider that provides rich information a namespace.
	/// </summary>
	internal class VBNamespaceContentProvider : VBContentProviderBase {
		
		// Fields
		private bool includeImage;
		private INamespaceResolverResult result;

		/// <summary>
		/// Initializes a new instance of the <see cref="VBNamespaceContentProvider"/> class.
		/// </summary>
		/// <param name="projectAssembly">The <see cref="IProjectAssembly"/> this content provider is bound to.</param>
		/// <param name="result">The <see cref="INamespaceResolverResult"/> associated with the content provider.</param>
		/// <param name="includeImage">Whether an image should be included when snippets are retrieved.</param>
		public VBNamespaceContentProvider(IProjectAssembly projectAssembly, INamespaceResolverResult result, bool includeImage) : base(projectAssembly) {
			// The result is required because GetHtmlSnippet reads its FullName without a check.
			if (result == null)
				throw new ArgumentNullException("result");
			this.result = result;
			this.includeImage = includeImage;
		}
		
		/// <summary>
		/// Gets the HTML snippet to display for the item.
		/// </summary>
		/// <returns>A string containing HTML elements.</returns>
		public override string GetHtmlSnippet() {
			StringBuilder htmlSnippet = new StringBuilder();
			
			if (includeImage) {
				// The icon and its separating space come first, only when images were requested.
				DotNetContentProviderBase.AppendIcon(htmlSnippet, "Namespace");
				htmlSnippet.Append(" ");
			}

			htmlSnippet.Append("<span style=\"color: blue;\">Namespace</span> ");
			// The namespace name is escaped because it is inserted into HTML markup.
			htmlSnippet.Append(HtmlContentProvider.Escape(result.FullName));
			return htmlSnippet.ToString();
		}
	}
}
