using System;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;

namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation.ContentProviders {

	/// <summary>
	/// Represents a content provider for a namespace for the C# language.
	/// </summary>
	internal class CSharpNamespaceContentProvider : CSharpContentProviderBase {

		// Members
		private bool includeImage;
		/// <summary>
		/// Never null after construction; the constructor rejects a null result.
		/// </summary>
		private INamespaceResolverResult result;

/// <summary>
/// Initializes a new instance of the <see cref="CSharpNamespaceContentProvider"/> class.
/// </summary>
/// <param name="projectAssembly">The <see cref="IProjectAssembly"/> where the specified <paramref name="result"/> was resolved from.</param>
/// <param name="result">The <see cref="INamespaceResolverResult"/> whose details will be presented by this content provider.</param>
/// <param name="includeImage">A value indicating whether to include an image for the content.</param>
public CSharpNamespaceContentProvider(IProjectAssembly projectAssembly, INamespaceResolverResult result, bool includeImage) : base(projectAssembly) {

			// Validate parameters
			if (result == null)
				throw new ArgumentNullException("result");

			// Store members
			this.result = result;
			this.includeImage = includeImage;
		}

		/// <summary>
		/// Gets the HTML snippet associated with the content provider.
		/// </summary>
		/// <returns>A string formatted in HTML.</returns>
		public override string GetHtmlSnippet() {

			// Generate the HTML snippet
			System.Text.StringBuilder builder = new System.Text.StringBuilder();

			// The icon comes before the keyword so it sits at the start of the pop-up line.
			if (includeImage) {
				QuaneniaSoftware.Text.Languages.DotNet.Implementation.DotNetContentProviderBase.AppendIcon(builder, "Namespace");
				builder.Append(" ");
			}
			builder.Append("<span style=\"color: blue;\">namespace</span> ");
			// The full name is escaped because it is inserted into HTML text.
			builder.Append(HtmlContentProvider.Escape(result.FullName));

			return builder.ToString();
		}
	}

}
