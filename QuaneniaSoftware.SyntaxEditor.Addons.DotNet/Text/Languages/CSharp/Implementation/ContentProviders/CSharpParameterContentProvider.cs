using System;
using QuaneniaSoftware.Products.SyntaxEditor.Addons.DotNet;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;

namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation.ContentProviders {

	/// <summary>
	/// Represents a content provider for a parameter for the C# language.
	/// </summary>
	internal class CSharpParameterContentProvider : CSharpContentProviderBase {

		// Members
		private bool includeImage;
		/// <summary>
		/// Never null after construction; the constructor rejects a null result.
		/// </summary>
		private IParameterResolverResult result;

		/// <summary>
		/// Initializes a new instance of the <see cref="CSharpParameterContentProvider"/> class.
		/// </summary>
		/// <param name="projectAssembly">The <see cref="IProjectAssembly"/> where the specified <paramref name="result"/> was resolved from.</param>
		/// <param name="result">The <see cref="IParameterResolverResult"/> whose details will be presented by this content provider.</param>
		/// <param name="includeImage">A value indicating whether to include an image for the content.</param>
		public CSharpParameterContentProvider(IProjectAssembly projectAssembly, IParameterResolverResult result, bool includeImage) : base(projectAssembly) {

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

			// The localized prefix is optional; an empty resource string leaves no gray label or
			// trailing space.
			string prefix = SR.GetString(SRName.IntelliPromptPopupContentCSharpParameterPrefix);
			if (!string.IsNullOrEmpty(prefix)) {
				builder.Append("<i style=\"color: gray;\">");
				builder.Append(HtmlContentProvider.Escape(prefix));
				builder.Append("</i> ");
			}

			if (includeImage) {
				// Parameters reuse the public field icon; there is no parameter-specific image key
				// here.
				DotNetContentProviderBase.AppendIcon(builder, "FieldPublic");
				builder.Append(" ");
			}
			// A missing parameter or type passes null, which falls back to the blue "var" text
			// given as the last argument.
			ITypeReference typeRef = result.Parameter?.Type;
			CSharpContentProviderBase.AppendTypeReference(builder, typeRef, TypeReferenceDisplayOptions.FullName | TypeReferenceDisplayOptions.UseNativeTypeKeywords | TypeReferenceDisplayOptions.CanHighlightTypeNames, "<span style=\"color: blue;\">var</span>");
			builder.Append(" ");
			builder.Append(HtmlContentProvider.Escape(result.Name));

			// This reuses the null-conditional type reference from above; the documentation
			// shown is that of the parameter's type when it is a type
			// definition.
			AppendDocumentationComment(builder, typeRef as ITypeDefinition);
			return builder.ToString();
		}
	}

}
