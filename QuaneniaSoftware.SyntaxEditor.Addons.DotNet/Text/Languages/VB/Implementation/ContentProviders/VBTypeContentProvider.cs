namespace QuaneniaSoftware.Text.Languages.VB.Implementation.ContentProviders {

	using QuaneniaSoftware.Products.SyntaxEditor.Addons.DotNet;
	using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
	using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
	using QuaneniaSoftware.Text.Languages.DotNet.Resolution;
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Text;

	/// <summary>
	/// Represents a content provider for VB types and type parameters.
	/// </summary>
	internal class VBTypeContentProvider : VBContentProviderBase {
		
		private bool includeImage;
		private ITypeResolverResult result;

		/// <summary>
		/// Initializes a new instance of the <see cref="VBTypeContentProvider"/> class.
		/// </summary>
		/// <param name="projectAssembly">The <see cref="IProjectAssembly"/> owning the content.</param>
		/// <param name="result">An <see cref="ITypeResolverResult"/> for the contents.</param>
		/// <param name="includeImage">Whether to include an image as part of the HTML snippet.</param>
		public VBTypeContentProvider(IProjectAssembly projectAssembly, ITypeResolverResult result, bool includeImage) : base(projectAssembly) {
			if (result == null)
				throw new ArgumentNullException("result");
			this.result = result;
			this.includeImage = includeImage;
		}

		/// <summary>
		/// Returns the name to use an image key from the specified type reference.
		/// </summary>
		/// <param name="typeRef">The <see cref="ITypeReference"/> containing the information.</param>
		/// <returns>The name to use an image key from the specified type reference.</returns>
		internal static string GetCommonImageKey(ITypeReference typeRef) {
			// Null is returned for a null reference, for a reference that is not a definition, and
			// for a kind or access value that is not listed below.
			if (typeRef != null) {
				if (typeRef.IsTypeParameter)
					return "GenericArgument";

				if (typeRef.IsTypeDefinition) {
					ITypeDefinition typeDef = typeRef as ITypeDefinition;
					if (typeDef != null) {
						bool isModule = false;
						string result = null;
						switch (typeDef.Kind) {
							case TypeDefinitionKind.Class:
								isModule = typeDef.IsStandardModule;
								// A module gets its own image set, with only Internal and Public
								// variants.
								if (isModule)
									result = "StandardModule";
								else
									result = "Class";
								break;
							case TypeDefinitionKind.Delegate:
								result = "Delegate";
								break;
							case TypeDefinitionKind.Enumeration:
								result = "Enumeration";
								break;
							case TypeDefinitionKind.Interface:
								result = "Interface";
								break;
							case TypeDefinitionKind.Structure:
								result = "Structure";
								break;
						}
						if (result != null) {
							if (isModule) {
								// For a module, Private is shown with the Internal image, and both
								// Protected forms are shown with the Public image.
								switch (typeDef.Access) {
									case TypeAccess.Private:
									case TypeAccess.Assembly:
										return result + "Internal";
									case TypeAccess.Family:
									case TypeAccess.FamilyOrAssembly:
									case TypeAccess.Public:
										return result + "Public";
								}
							}
							else {
								switch (typeDef.Access) {
									case TypeAccess.Private:
										return result + "Private";
									case TypeAccess.Family:
									// FriendOrProtected uses the Protected image.
									case TypeAccess.FamilyOrAssembly:
										return result + "Protected";
									case TypeAccess.Assembly:
										return result + "Internal";
									case TypeAccess.Public:
										return result + "Public";
								}
							}
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Appends the initializer to the specified <see cref="StringBuilder"/>.
		/// </summary>
		/// <param name="htmlSnippet">The <see cref="StringBuilder"/> to which to add the HTML snippet.</param>
		protected virtual void AppendInitializer(StringBuilder htmlSnippet) {
		}

		/// <summary>
		/// Returns the snippet contents as HTML.
		/// </summary>
		/// <returns>
		/// The snippet contents as HTML.
		/// </returns>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation.HtmlContentProvider.Escape(System.String)")]
		public override string GetHtmlSnippet() {
			StringBuilder htmlSnippet = new StringBuilder();

			// Handle type parameters
			ITypeParameter typeParameter = this.result.Type as ITypeParameter;
			// A type parameter is shown as its name and its owner, with no kind keyword.
			if (typeParameter != null) {
				if (this.includeImage) {
					VBTypeContentProvider.AppendIcon(htmlSnippet, VBTypeContentProvider.GetCommonImageKey(typeParameter));
					htmlSnippet.Append(" ");
				}

				htmlSnippet.Append(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation.HtmlContentProvider.Escape(this.result.Name));

				// A method owner is checked first, so a parameter of a generic method is
				// attributed to that method rather than to the method's type.
				if (typeParameter.DeclaringMember != null) {
					htmlSnippet.Append(" <span style=\"color: gray;\">");
					htmlSnippet.Append(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation.HtmlContentProvider.Escape(SR.GetString(SRName.IntelliPromptPopupContentVBIn)));
					htmlSnippet.Append("</span> ");
					AppendMethodDefinition(htmlSnippet, typeParameter.DeclaringMember, TypeReferenceDisplayOptions.UseNativeTypeKeywords | TypeReferenceDisplayOptions.CanHighlightTypeNames, "??");
				}
				else if (typeParameter.DeclaringType != null) {
					htmlSnippet.Append(" <span style=\"color: gray;\">");
					htmlSnippet.Append(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation.HtmlContentProvider.Escape(SR.GetString(SRName.IntelliPromptPopupContentVBIn)));
					htmlSnippet.Append("</span> ");
					AppendTypeReference(htmlSnippet, typeParameter.DeclaringType, TypeReferenceDisplayOptions.UseNativeTypeKeywords | TypeReferenceDisplayOptions.CanHighlightTypeNames, "??");
				}

				// Append the documentation comment as a summary...
				AppendDocumentationComment(htmlSnippet, typeParameter);
			}

			// Handle type definitions
			else {
				ITypeDefinition typeDef = this.result.Type as ITypeDefinition;
				// Any resolved type that is neither a type parameter nor a definition produces no
				// tooltip at all, shown by returning null rather than an empty string.
				if (typeDef == null)
					return null;

				// Check if deprecated
				if (typeDef.IsObsolete) {
					htmlSnippet.Append("<span style=\"color: gray;\">");
					htmlSnippet.Append(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation.HtmlContentProvider.Escape(SR.GetString(SRName.IntelliPromptPopupContentVBDeprecated)));
					htmlSnippet.Append("</span> ");
				}

				// Append image key
				if (this.includeImage) {
					VBTypeContentProvider.AppendIcon(htmlSnippet, VBTypeContentProvider.GetCommonImageKey(typeDef));
					htmlSnippet.Append(" ");
				}

				// Identifier the kind of type (enum, class, etc.)
				bool isModule = false;
				// An unlisted kind leaves this empty, which still writes an empty blue span.
				string kindText = string.Empty;
				switch (typeDef.Kind) {
					case TypeDefinitionKind.Class:
						isModule = typeDef.IsStandardModule;
						if (isModule)
							kindText = "Module";
						else
							kindText = "Class";
						break;

					case TypeDefinitionKind.Delegate:
						kindText = "Delegate";
						break;

					case TypeDefinitionKind.Enumeration:
						kindText = "Enum";
						break;

					case TypeDefinitionKind.Interface:
						kindText = "Interface";
						break;

					case TypeDefinitionKind.Structure:
						kindText = "Structure";
						break;
				}
				htmlSnippet.Append("<span style=\"color: blue;\">");
				htmlSnippet.Append(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation.HtmlContentProvider.Escape(kindText));
				htmlSnippet.Append("</span> ");

				// Append the type name for the type definition
				AppendTypeReference(htmlSnippet, typeDef, TypeReferenceDisplayOptions.FullName | TypeReferenceDisplayOptions.CanHighlightTypeNames, "??");

				// Append optional initializer
				this.AppendInitializer(htmlSnippet);

				// Append the documentation comment as a summary...
				AppendDocumentationComment(htmlSnippet, typeDef);
			}
			
			return htmlSnippet.ToString();
		}
	}
}
