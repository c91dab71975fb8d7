using System;
using QuaneniaSoftware.Products.SyntaxEditor.Addons.DotNet;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;

namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation.ContentProviders {

	/// <summary>
	/// Represents a content provider for a variable for the C# language.
	/// </summary>
	internal class CSharpVariableContentProvider : CSharpContentProviderBase {

		// Members
		private bool includeImage;
		/// <summary>
		/// Never null after construction; the constructor rejects a null result.
		/// </summary>
		private IVariableResolverResult result;

		/// <summary>
		/// Initializes a new instance of the <see cref="CSharpVariableContentProvider"/> class.
		/// </summary>
		/// <param name="projectAssembly">The <see cref="IProjectAssembly"/> where the specified <paramref name="result"/> was resolved from.</param>
		/// <param name="result">The <see cref="IVariableResolverResult"/> whose details will be presented by this content provider.</param>
		/// <param name="includeImage">A value indicating whether to include an image for the content.</param>
		public CSharpVariableContentProvider(IProjectAssembly projectAssembly, IVariableResolverResult result, bool includeImage) : base(projectAssembly) {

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

			// Range variables from query expressions get their own prefix, separate from ordinary
			// locals.
			string prefix = SR.GetString(result.Variable.IsRangeVariable ? SRName.IntelliPromptPopupContentCSharpRangeVariablePrefix : SRName.IntelliPromptPopupContentCSharpLocalVariablePrefix);
			if (!string.IsNullOrEmpty(prefix)) {
				builder.Append("<i style=\"color: gray;\">");
				builder.Append(HtmlContentProvider.Escape(prefix));
				builder.Append("</i> ");
			}

			if (includeImage) {
				// Variables reuse the public field icon.
				DotNetContentProviderBase.AppendIcon(builder, "FieldPublic");
				builder.Append(" ");
			}
			// An unresolved variable type falls back to the blue "var" text.
			CSharpContentProviderBase.AppendTypeReference(builder, result.Variable.Type, TypeReferenceDisplayOptions.FullName | TypeReferenceDisplayOptions.UseNativeTypeKeywords | TypeReferenceDisplayOptions.CanHighlightTypeNames, "<span style=\"color: blue;\">var</span>");
			builder.Append(" ");
			builder.Append(HtmlContentProvider.Escape(result.Name));

			// Shows the documentation of the variable's type when that type is a type definition.
			AppendDocumentationComment(builder, result.Variable.Type as ITypeDefinition);
			return builder.ToString();
		}
	}

}
