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
	/// Represents an IntelliPrompt content provider that provides rich information a variable.
	/// </summary>
	internal class VBVariableContentProvider : VBContentProviderBase {
		
		// Fields
		private bool includeImage;
		private IVariableResolverResult result;
		
		/// <summary>
		/// Initializes a new instance of the <b>VBVariableContentProvider</b> class.
		/// </summary>
		/// <param name="projectAssembly">The <see cref="IProjectAssembly"/> this content provider is bound to.</param>
		/// <param name="result">The <see cref="IVariableResolverResult"/> associated with the content provider.</param>
		/// <param name="includeImage">Whether an image should be included when snippets are retrieved.</param>
		public VBVariableContentProvider(IProjectAssembly projectAssembly, IVariableResolverResult result, bool includeImage) : base(projectAssembly) {
			// The result is required. GetHtmlSnippet also reads result.Variable, which must not be
			// null.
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

			// Range variables and ordinary variables use different localized prefixes; an empty
			// prefix writes nothing.
			string text = SR.GetString((result.Variable.IsRangeVariable ? SRName.IntelliPromptPopupContentVBRangeVariablePrefix : SRName.IntelliPromptPopupContentVBLocalVariablePrefix));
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
			// A null variable type falls back to the "Object" markup.
			AppendTypeReference(htmlSnippet, result.Variable.Type, TypeReferenceDisplayOptions.FullName | TypeReferenceDisplayOptions.UseNativeTypeKeywords | TypeReferenceDisplayOptions.CanHighlightTypeNames, "<span style=\"color: blue;\">Object</span>");

			// Documentation is shown only when the variable's type is itself a type definition.
			AppendDocumentationComment(htmlSnippet, result.Variable.Type as ITypeDefinition);
			return htmlSnippet.ToString();
		}
	}
}
