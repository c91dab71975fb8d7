using QuaneniaSoftware.Products.SyntaxEditor.Addons.DotNet;
using System;
using System.Text;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;
namespace QuaneniaSoftware.Text.Languages.VB.Implementation.ContentProviders {
	
	/// <summary>
	/// Represents an IntelliPrompt content provider that provides rich information a parameter.
	/// </summary>
	internal class VBParameterContentProvider : VBContentProviderBase {
		
		// Fields
		private bool includeImage;
		private IParameterResolverResult result;
		
		/// <summary>
		/// Initializes a new instance of the <b>VBParameterContentProvider</b> class.
		/// </summary>
		/// <param name="projectAssembly">The <see cref="IProjectAssembly"/> this content provider is bound to.</param>
		/// <param name="result">The <see cref="IParameterResolverResult"/> associated with the content provider.</param>
		/// <param name="includeImage">Whether an image should be included when snippets are retrieved.</param>
		public VBParameterContentProvider(IProjectAssembly projectAssembly, IParameterResolverResult result, bool includeImage) : base(projectAssembly) {
			// The result is required because GetHtmlSnippet reads its Name and Parameter without a
			// check.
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
			
			// The localized prefix is optional; when the resource string is empty, no italic
			// prefix or its trailing space is written.
			string text = SR.GetString(SRName.IntelliPromptPopupContentVBParameterPrefix);
			if (!String.IsNullOrEmpty(text)) {
				htmlSnippet.Append("<i style=\"color: gray;\">");
				htmlSnippet.Append(HtmlContentProvider.Escape(text));				
				htmlSnippet.Append("</i> ");
			}

			if (includeImage) {
				DotNetContentProviderBase.AppendIcon(htmlSnippet, "FieldPublic");
				htmlSnippet.Append(" ");
			}
			
			htmlSnippet.Append(HtmlContentProvider.Escape(result.Name));
			htmlSnippet.Append(" <span style=\"color: blue;\">As</span> ");
			// When the parameter definition is missing, the type is null and the "Object" fallback
			// markup is shown.
			ITypeReference typeReference = (result.Parameter == null ? null : result.Parameter.Type);			

			AppendTypeReference(htmlSnippet, typeReference, TypeReferenceDisplayOptions.FullName | TypeReferenceDisplayOptions.UseNativeTypeKeywords | TypeReferenceDisplayOptions.CanHighlightTypeNames, "<span style=\"color: blue;\">Object</span>");
			
			// Documentation is looked up only when the type reference is itself a type definition;
			// otherwise null is passed.
			AppendDocumentationComment(htmlSnippet, typeReference as ITypeDefinition);
			return htmlSnippet.ToString();
		}
	}
}
