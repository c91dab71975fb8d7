namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation.ContentProviders {


	using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
	using QuaneniaSoftware.Text.Languages.DotNet.Resolution;
	using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Text;


	/// <summary>
	/// Represents a content provider for a C# type.
	/// </summary>
	internal class CSharpTypeContentProvider : CSharpContentProviderBase {
		/// <summary>
		/// Set once in the constructor; when false, no icon or trailing space is emitted in either
		/// branch of GetHtmlSnippet.
		/// </summary>
		private bool includeImage;
		private ITypeResolverResult result;

		/// <summary>
		/// Initializes a new instance of the <see cref="CSharpTypeContentProvider"/> class.
		/// </summary>
		/// <param name="projectAssembly">The <see cref="IProjectAssembly"/> with which content created by this provider will be associated.</param>
		/// <param name="result">The <see cref="ITypeResolverResult"/> that represents the item.</param>
		/// <param name="includeImage">
		/// <see langword="true"/> to include an icon to represent the type kind; otherwise, <see langword="false"/>. The default
		/// is <see langword="false"/>.
		/// </param>
		/// <exception cref="ArgumentNullException">The <paramref name="result"/> is a <see langword="null"/> reference (<c>Nothing</c> in Visual Basic).</exception>
		public CSharpTypeContentProvider(IProjectAssembly projectAssembly, ITypeResolverResult result, bool includeImage)
			: base(projectAssembly) { // Validate the parameters
			if (result == null)
				throw new ArgumentNullException("result");

			// Save the values
			this.result = result;
			this.includeImage = includeImage;
		}

		/// <summary>
		/// Returns an image key value for a specified type reference.
		/// </summary>
		/// <param name="typeRef">The type reference for which to retrieve the image key.</param>
		/// <returns>An image key value for the specified type reference.</returns>
		internal static string GetCommonImageKey(ITypeReference typeRef) {
			// A null reference, or a kind or access not listed below, yields a null key instead of
			// throwing.
			if (typeRef != null) {
				if (typeRef.IsTypeParameter)
					return "GenericArgument";

				if (typeRef.IsTypeDefinition) {
					// IsTypeDefinition alone does not guarantee the cast succeeds, so the null
					// check below is still needed.
					ITypeDefinition typeDef = typeRef as ITypeDefinition;
					if (typeDef != null) {
						string iconPrefix = null;
						switch (typeDef.Kind) {
							case TypeDefinitionKind.Class:
								iconPrefix = "Class";
								break;
							case TypeDefinitionKind.Delegate:
								iconPrefix = "Delegate";
								break;
							case TypeDefinitionKind.Enumeration:
								iconPrefix = "Enumeration";
								break;
							case TypeDefinitionKind.Interface:
								iconPrefix = "Interface";
								break;
							case TypeDefinitionKind.Structure:
								iconPrefix = "Structure";
								break;
						}
						// An unrecognized kind leaves the prefix null, which skips the access
						// switch and falls through to return null.
						if (iconPrefix != null) {
							switch (typeDef.Access) {
								case TypeAccess.Assembly:
									return iconPrefix + "Internal";
								// Protected-or-internal shares the protected icon, so the key is
								// built from only four access suffixes.
								case TypeAccess.FamilyOrAssembly:
								case TypeAccess.Family:
									return iconPrefix + "Protected";
								case TypeAccess.Private:
									return iconPrefix + "Private";
								case TypeAccess.Public:
									return iconPrefix + "Public";
							}
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Appends an initializer to the snippet.
		/// </summary>
		/// <param name="htmlSnippet">The <see cref="StringBuilder"/> instance to append to.</param>
		protected virtual void AppendInitializer(StringBuilder htmlSnippet) {}

		/// <summary>
		/// Returns an HTML-formatted snippet of content that represents the item.
		/// </summary>
		/// <returns>An HTML-formatted snippet of content that represents the item.</returns>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation.HtmlContentProvider.Escape(System.String)")]
		public override string GetHtmlSnippet() {
			StringBuilder result = new StringBuilder();

			// Type parameters are tested first; any other type must be a definition, or the method
			// returns null.
			ITypeParameter typeParameter = this.result.Type as ITypeParameter;
			if (typeParameter != null) {
				//
				// Type parameters
				//

				if (this.includeImage) {
					// Unfortunately, type parameters on methods have no clue about their kind. The best we can do is
					// to show a generic argument as we don't have a better way, in general, to know if it's a value
					// type constraint
					AppendIcon(result, GetCommonImageKey(typeParameter));
					// Keeps the icon separated from the parameter name that follows.
					result.Append(" ");
				}

				result.Append(HtmlContentProvider.Escape(this.result.Name));

				// DeclaringMember is checked before DeclaringType, so when both are set the method
				// form wins.
				if (typeParameter.DeclaringMember != null) {
					// Type parameter is on a method
					result.Append(" <span style=\"color: gray;\">");
					result.Append(HtmlContentProvider.Escape(Products.SyntaxEditor.Addons.DotNet.SR.GetString(Products.SyntaxEditor.Addons.DotNet.SRName.IntelliPromptPopupContentCSharpIn)));
					result.Append("</span> ");
					AppendMethodDefinition(result, typeParameter.DeclaringMember, TypeReferenceDisplayOptions.UseNativeTypeKeywords | TypeReferenceDisplayOptions.CanHighlightTypeNames, "??");
				}
				else if (typeParameter.DeclaringType != null) {
					// Type parameter is on a type
					result.Append(" <span style=\"color: gray;\">");
					result.Append(HtmlContentProvider.Escape(Products.SyntaxEditor.Addons.DotNet.SR.GetString(Products.SyntaxEditor.Addons.DotNet.SRName.IntelliPromptPopupContentCSharpIn)));
					result.Append("</span> ");
					AppendTypeReference(result, typeParameter.DeclaringType, TypeReferenceDisplayOptions.UseNativeTypeKeywords | TypeReferenceDisplayOptions.CanHighlightTypeNames, "??");
				}

				this.AppendDocumentationComment(result, typeParameter);
			}
			else {
				ITypeDefinition typeDef = this.result.Type as ITypeDefinition;
				// A resolved type that is neither a type parameter nor a definition gives no
				// content at all, not an empty string.
				if (typeDef == null)
					return null;

				//
				// Type
				//

				if (typeDef.IsObsolete) {
					// The deprecated marker comes before the icon, so obsolete types read as a
					// gray prefix on the whole line.
					result.Append("<span style=\"color: gray;\">");
					result.Append(HtmlContentProvider.Escape(Products.SyntaxEditor.Addons.DotNet.SR.GetString(Products.SyntaxEditor.Addons.DotNet.SRName.IntelliPromptPopupContentCSharpDeprecated)));
					result.Append("</span> ");
				}

				if (this.includeImage) {
					AppendIcon(result, GetCommonImageKey(typeDef));
					result.Append(" ");
				}

				// An unmatched kind leaves this empty, still producing an empty blue span followed
				// by a space.
				string keyword = string.Empty;
				switch (typeDef.Kind) {
					case TypeDefinitionKind.Class:
						keyword = "class";
						break;
					case TypeDefinitionKind.Delegate:
						keyword = "delegate";
						break;
					case TypeDefinitionKind.Enumeration:
						keyword = "enum";
						break;
					case TypeDefinitionKind.Interface:
						keyword = "interface";
						break;
					case TypeDefinitionKind.Structure:
						keyword = "struct";
						break;
				}
				result.Append("<span style=\"color: blue;\">");
				result.Append(HtmlContentProvider.Escape(keyword));
				result.Append("</span> ");
				// Full name is used here, whereas type-parameter owners use native keywords, so
				// declared types show their namespace.
				AppendTypeReference(result, typeDef, TypeReferenceDisplayOptions.FullName | TypeReferenceDisplayOptions.CanHighlightTypeNames, "??");
			
				// Runs after the type name and before documentation; the base implementation
				// appends nothing, and subclasses insert text at this position.
				this.AppendInitializer(result);
				this.AppendDocumentationComment(result, typeDef);
			}

			return result.ToString();
		}


	}
}
