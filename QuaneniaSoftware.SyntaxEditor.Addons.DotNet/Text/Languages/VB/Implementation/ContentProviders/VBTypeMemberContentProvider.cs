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
	/// Represents an IntelliPrompt content provider that provides rich information a type member.
	/// </summary>
	internal class VBTypeMemberContentProvider : VBContentProviderBase, IParameterizedContentProvider {
		
		// Fields
		private bool includeImage;
		private ITypeMemberResolverResult result;
		
		/// <summary>
		/// Initializes a new instance of the <b>VBTypeMemberContentProvider</b> class.
		/// </summary>
		/// <param name="projectAssembly">The <see cref="IProjectAssembly"/> this content provider is bound to.</param>
		/// <param name="result">The <see cref="ITypeMemberResolverResult"/> associated with the content provider.</param>
		/// <param name="includeImage">Whether an image should be included when snippets are retrieved.</param>
		public VBTypeMemberContentProvider(IProjectAssembly projectAssembly, ITypeMemberResolverResult result, bool includeImage) : base(projectAssembly) {
			// The result is required because GetHtmlSnippet reads its Member without a check.
			if (result == null)
				throw new ArgumentNullException("result");
			this.result = result;
			this.includeImage = includeImage;
		}

		/// <summary>
		/// Gets the common image key for the specified member.
		/// </summary>
		/// <param name="memberDef">The <see cref="ITypeMemberDefinition"/> to evaluate.</param>
		/// <returns>A string specifying the common image key for the specified member.</returns>
		internal static string GetCommonImageKey(ITypeMemberDefinition memberDef) {
			// The returned key is the member kind plus an access suffix, for example a private
			// literal field gives "ConstantPrivate".
			if (memberDef != null) {
				string imageKey = null;

				switch (memberDef.Kind) {
					case TypeMemberDefinitionKind.Event:
						imageKey = "Event";
						break;
					case TypeMemberDefinitionKind.Field:
						imageKey = (memberDef.IsLiteral ? "Constant" : "Field");
						break;
					case TypeMemberDefinitionKind.Constructor:
					case TypeMemberDefinitionKind.Method:
						if (memberDef.IsExtension)
							imageKey = "ExtensionMethod";
						else
							imageKey = "Method";
						break;
					case TypeMemberDefinitionKind.Operator:
						// Operators return without an access suffix.
						return "Operator";
					case TypeMemberDefinitionKind.Property:
						imageKey = "Property";
						break;
				}

				// Any kind or access level not listed here yields null, meaning there is no icon
				// key.
				if (imageKey != null)
					switch (memberDef.Access) {
						case TypeMemberAccess.Private:
							return imageKey + "Private";
						case TypeMemberAccess.Family:
						case TypeMemberAccess.FamilyOrAssembly:
							return imageKey + "Protected";
						case TypeMemberAccess.Assembly:
							return imageKey + "Internal";
						case TypeMemberAccess.Public:
							return imageKey + "Public";
					}
			}

			return null;
		}
		
		/// <summary>
		/// Gets the HTML snippet to display for the item.
		/// </summary>
		/// <returns>A string containing HTML elements.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public override string GetHtmlSnippet() {
			// Get the member definition
			ITypeMemberDefinition memberDef = result.Member;
			// A result without a member definition yields no snippet at all, rather than an empty
			// string.
			if (memberDef == null)
				return null;

			// Create snippet builder
			StringBuilder htmlSnippet = new StringBuilder();

			// When applicable, append the prefix
			if ((memberDef.IsExtension) && (memberDef.ExtensionType != null)) {
				string text = SR.GetString(SRName.IntelliPromptPopupContentVBExtensionPrefix);
				if (!String.IsNullOrEmpty(text)) {
					htmlSnippet.Append("<i style=\"color: gray;\">");
					htmlSnippet.Append(HtmlContentProvider.Escape(text));				
					htmlSnippet.Append("</i> ");
				}
			}

			// When applicable, append the obsolete marker
			if (memberDef.IsObsolete) {
				htmlSnippet.Append("<span style=\"color: gray;\">");
				htmlSnippet.Append(HtmlContentProvider.Escape(SR.GetString(SRName.IntelliPromptPopupContentVBDeprecated)));
				htmlSnippet.Append("</span> ");
			}			

			// When applicable, append the image
			if (includeImage) {
				DotNetContentProviderBase.AppendIcon(htmlSnippet, GetCommonImageKey(memberDef));
				htmlSnippet.Append(" ");
			}

			// Detect if the return type should be shown
			ITypeReference returnType = memberDef.ReturnType;
			// A return type whose last identifier is "Void" is cleared, so a Function with no
			// result is shown as a Sub.
			if (returnType != null) {
				IQualifiedName returnQualifiedName = returnType.QualifiedName;
				if ((returnQualifiedName != null) && (returnQualifiedName.Identifiers.Count > 0) &&
					(returnQualifiedName.Identifiers[returnQualifiedName.Identifiers.Count - 1].Text == "Void"))
					// Do not show "Void" return types
					returnType = null;
			}

			switch (memberDef.Kind) {
				case TypeMemberDefinitionKind.Constructor:
					// Constructors never show a return type, and they are labeled Sub.
					returnType = null;
					htmlSnippet.Append("<span style=\"color: blue;\">Sub</span> ");
					break;
				case TypeMemberDefinitionKind.Event:
					htmlSnippet.Append("<span style=\"color: blue;\">Event</span> ");
					break;
				case TypeMemberDefinitionKind.Field:
					if (memberDef.IsLiteral)
						htmlSnippet.Append("<span style=\"color: blue;\">Constant</span> ");
					break;
				case TypeMemberDefinitionKind.Method:
					if (returnType != null)
						htmlSnippet.Append("<span style=\"color: blue;\">Function</span> ");
					else
						htmlSnippet.Append("<span style=\"color: blue;\">Sub</span> ");
					break;
				case TypeMemberDefinitionKind.Operator:
					htmlSnippet.Append("<span style=\"color: blue;\">Operator</span> ");
					break;
				case TypeMemberDefinitionKind.Property:							
					if (memberDef.IsReadOnly)
						htmlSnippet.Append("<span style=\"color: blue;\">ReadOnly</span> ");
					htmlSnippet.Append("<span style=\"color: blue;\">Property</span> ");
					break;
			}

			// Write declaring type 
			if ((memberDef.DeclaringType != null) && (memberDef.Kind != TypeMemberDefinitionKind.Constructor)) {
				AppendTypeReference(htmlSnippet, memberDef.DeclaringType, TypeReferenceDisplayOptions.UseNativeTypeKeywords | TypeReferenceDisplayOptions.CanHighlightTypeNames, "??");
				if (memberDef.Kind != TypeMemberDefinitionKind.Constructor)
					htmlSnippet.Append(".");
			}

			// Show the member name (constructors are always New)
			if (memberDef.Kind == TypeMemberDefinitionKind.Constructor)
				htmlSnippet.Append("<span style=\"color: blue;\">New</span>");
			else
				htmlSnippet.Append(HtmlContentProvider.Escape(memberDef.Name));

			// Append the generic keywords
			if (memberDef.IsGenericMethod && (memberDef.TypeArguments != null)) {
				// An open generic method lists its type parameters; a constructed one lists its
				// arguments in "(Of ...)" form.
				if (memberDef.TypeArguments.Count == 0) {
					AppendTypeParameters(htmlSnippet, memberDef.TypeParameters, TypeReferenceDisplayOptions.UseNativeTypeKeywords | TypeReferenceDisplayOptions.CanHighlightTypeNames, "??");
				}
				else {
					htmlSnippet.Append("(<span style=\"color: blue;\">Of</span> ");
					for (int index = 0; index < memberDef.TypeArguments.Count; index++) {
						if (index > 0)
							htmlSnippet.Append(", ");
						AppendTypeReference(htmlSnippet, memberDef.TypeArguments[index], TypeReferenceDisplayOptions.UseNativeTypeKeywords | TypeReferenceDisplayOptions.CanHighlightTypeNames, "??");
					}
					htmlSnippet.Append(")");
				}
			}

			// Append the parameters
			switch (memberDef.Kind) {
				case TypeMemberDefinitionKind.Constructor:
				case TypeMemberDefinitionKind.Method:
				case TypeMemberDefinitionKind.Operator:
					// Methods, constructors and operators always get parentheses, even when empty.
					// Properties get them only when indexed.
					htmlSnippet.Append("(");
					// ParameterIndex is passed along so the current parameter can be highlighted
					// in the list.
					AppendParameters(htmlSnippet, memberDef, TypeReferenceDisplayOptions.UseNativeTypeKeywords | TypeReferenceDisplayOptions.CanHighlightTypeNames, "??", ParameterIndex);
					htmlSnippet.Append(")");
					break;
				case TypeMemberDefinitionKind.Property:
					if (memberDef.Parameters.Count > 0) {
						htmlSnippet.Append("(");
						AppendParameters(htmlSnippet, memberDef, TypeReferenceDisplayOptions.UseNativeTypeKeywords | TypeReferenceDisplayOptions.CanHighlightTypeNames, "??", ParameterIndex);
						htmlSnippet.Append(")");
					}
					break;
			}

			// Append the return type
			if (returnType != null) {
				htmlSnippet.Append(" <span style=\"color: blue;\">As</span> ");
				AppendTypeReference(htmlSnippet, returnType, TypeReferenceDisplayOptions.UseNativeTypeKeywords | TypeReferenceDisplayOptions.CanHighlightTypeNames, "??");
			}

			// Determine if documentation should be included
			AppendDocumentationComment(htmlSnippet, memberDef);

			// When applicable, append the parameter documentation comment
			if ((ParameterIndex != null) && (ParameterIndex.Value >= 0) && (ParameterIndex.Value < memberDef.Parameters.Count)) {
				IParameterDefinition parameterDef = memberDef.Parameters[ParameterIndex.Value];
				if ((parameterDef != null) && (!String.IsNullOrEmpty(parameterDef.Name)))
					AppendDocumentationComment(htmlSnippet, memberDef, parameterDef.Name);
			}

			// Return the built snippet
			return htmlSnippet.ToString();
		}
		
		/// <summary>
		/// Gets or sets the current zero-based parameter index.
		/// </summary>
		/// <value>The current zero-based parameter index.</value>
		public int? ParameterIndex { get; set; }
	}
}
