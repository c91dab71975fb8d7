using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using QuaneniaSoftware.Products.SyntaxEditor.Addons.DotNet;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;

namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation.ContentProviders {

	/// <summary>
	/// Represents a content provider for a type member for the C# language.
	/// </summary>
	internal class CSharpTypeMemberContentProvider : CSharpContentProviderBase, IParameterizedContentProvider {

		// Members
		private bool includeImage;
		/// <summary>
		/// Never null after construction; the constructor rejects a null result.
		/// </summary>
		private ITypeMemberResolverResult result;

		/// <summary>
		/// Initializes a new instance of the <see cref="CSharpTypeMemberContentProvider"/> class.
		/// </summary>
		/// <param name="projectAssembly">The <see cref="IProjectAssembly"/> where the specified <paramref name="result"/> was resolved from.</param>
		/// <param name="result">The <see cref="ITypeMemberResolverResult"/> whose details will be presented by this content provider.</param>
		/// <param name="includeImage">A value indicating whether to include an image for the content.</param>
		public CSharpTypeMemberContentProvider(IProjectAssembly projectAssembly, ITypeMemberResolverResult result, bool includeImage) : base(projectAssembly) {

			// Validate parameters
			if (result == null)
				throw new ArgumentNullException("result");

			// Store members
			this.result = result;
			this.includeImage = includeImage;
		}

		/// <summary>
		/// Gets the name of the common image for the specified <see cref="ITypeMemberDefinition"/> instance.
		/// </summary>
		/// <param name="memberDef">The <see cref="ITypeMemberDefinition"/> instance whose common image name to return.</param>
		/// <returns>The name of the common image for the specified <paramref name="memberDef"/>.</returns>
		internal static string GetCommonImageKey(ITypeMemberDefinition memberDef) {
			// Returns null for a null member, an unlisted kind, or Assembly access.
			if (memberDef != null) {

				// Determine common image name
				string baseName = null;
				switch (memberDef.Kind) {
					case TypeMemberDefinitionKind.Event:
						baseName = "Event";
						break;
					case TypeMemberDefinitionKind.Field:
						baseName = memberDef.IsLiteral ? "Constant" : "Field";
						break;
					case TypeMemberDefinitionKind.Constructor:
					case TypeMemberDefinitionKind.Method:
						if (memberDef.IsExtension)
							baseName = "ExtensionMethod";
						else
							baseName = "Method";
						break;
					case TypeMemberDefinitionKind.Operator:
						// Operators use one image whatever their access, so the access suffix is
						// skipped.
						return "Operator";
					case TypeMemberDefinitionKind.Property:
						baseName = "Property";
						break;
				}
				if (baseName != null) {
					switch (memberDef.Access) {
						case TypeMemberAccess.Family:
						// Protected internal and protected-and-internal both map to the protected
						// image.
						case TypeMemberAccess.FamilyOrAssembly:
						case TypeMemberAccess.FamilyAndAssembly:
							return baseName + "Protected";
						case TypeMemberAccess.Assembly:
							return baseName + "Internal";
						case TypeMemberAccess.Private:
							return baseName + "Private";
						case TypeMemberAccess.Public:
							return baseName + "Public";
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Gets the HTML snippet associated with the content provider.
		/// </summary>
		/// <returns>A string formatted in HTML.</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public override string GetHtmlSnippet() {
			ITypeMemberDefinition memberDef = result.Member;
			// No pop-up text when the resolver found no member definition.
			if (memberDef == null)
				return null;

			// Generate the HTML snippet
			StringBuilder builder = new StringBuilder();

			// The extension prefix is only shown when the extended type is known as well as the
			// member being an extension.
			if ((memberDef.IsExtension) && (memberDef.ExtensionType != null)) {
				string prefix = SR.GetString(SRName.IntelliPromptPopupContentCSharpExtensionPrefix);
				if (!string.IsNullOrEmpty(prefix)) {
					builder.Append("<i style=\"color: gray;\">");
					builder.Append(HtmlContentProvider.Escape(prefix));
					builder.Append("</i> ");
				}
			}

			if (memberDef.IsObsolete) {
				builder.Append("<span style=\"color: gray;\">");
				builder.Append(HtmlContentProvider.Escape(SR.GetString(SRName.IntelliPromptPopupContentCSharpDeprecated)));
				builder.Append("</span> ");
			}

			if (includeImage) {
				DotNetContentProviderBase.AppendIcon(builder, GetCommonImageKey(memberDef));
				builder.Append(" ");
			}

			if (memberDef.Kind == TypeMemberDefinitionKind.Field) {
				if (memberDef.IsLiteral)
					builder.Append("<span style=\"color: blue;\">const</span> ");
			}

			if (memberDef.ReturnType != null) {
				// "??" stands in for a type that cannot be resolved.
				CSharpContentProviderBase.AppendTypeReference(builder, memberDef.ReturnType, TypeReferenceDisplayOptions.UseNativeTypeKeywords | TypeReferenceDisplayOptions.CanHighlightTypeNames, "??");
				builder.Append(" ");
			}
			if (memberDef.DeclaringType != null) {
				CSharpContentProviderBase.AppendTypeReference(builder, memberDef.DeclaringType, TypeReferenceDisplayOptions.UseNativeTypeKeywords | TypeReferenceDisplayOptions.CanHighlightTypeNames, "??");
				// Constructors show as "Type(...)" so no dot or name follows the declaring type.
				if (memberDef.Kind != TypeMemberDefinitionKind.Constructor)
					builder.Append(".");
			}
			switch (memberDef.Kind) {
				case TypeMemberDefinitionKind.Constructor:
					break;
				case TypeMemberDefinitionKind.Property:
					// A property with parameters is an indexer and is shown as "this[...]".
					if (memberDef.Parameters.Count > 0)
						builder.Append("<span style=\"color: blue;\">this</span>");
					else
						builder.Append(HtmlContentProvider.Escape(memberDef.Name));
					break;
				default:
					builder.Append(HtmlContentProvider.Escape(memberDef.Name));
					break;
			}

			// Display generic method type arguments
			if ((memberDef.IsGenericMethod) && (memberDef.TypeArguments != null)) {
				// An open generic method shows its type parameters; a constructed one shows its
				// type arguments inside escaped angle brackets.
				if (memberDef.TypeArguments.Count == 0) {
					CSharpContentProviderBase.AppendTypeParameters(builder, memberDef.TypeParameters, TypeReferenceDisplayOptions.UseNativeTypeKeywords | TypeReferenceDisplayOptions.CanHighlightTypeNames, "??");
				}
				else {
					builder.Append("&lt;");
					for (int index = 0; index < memberDef.TypeArguments.Count; index++) {
						if (index > 0)
							builder.Append(", ");
						CSharpContentProviderBase.AppendTypeReference(builder, memberDef.TypeArguments[index], TypeReferenceDisplayOptions.UseNativeTypeKeywords | TypeReferenceDisplayOptions.CanHighlightTypeNames, "??");
					}
					builder.Append("&gt;");
				}
			}

			switch (memberDef.Kind) {
				case TypeMemberDefinitionKind.Constructor:
				case TypeMemberDefinitionKind.Method:
				case TypeMemberDefinitionKind.Operator:
					builder.Append("(");
					CSharpContentProviderBase.AppendParameters(builder, memberDef, TypeReferenceDisplayOptions.UseNativeTypeKeywords | TypeReferenceDisplayOptions.CanHighlightTypeNames, "??", ParameterIndex);
					builder.Append(")");
					break;
				case TypeMemberDefinitionKind.Property:
					if (memberDef.Parameters.Count > 0) {
						builder.Append("[");
						CSharpContentProviderBase.AppendParameters(builder, memberDef, TypeReferenceDisplayOptions.UseNativeTypeKeywords | TypeReferenceDisplayOptions.CanHighlightTypeNames, "??", ParameterIndex);
						builder.Append("]");
					}
					// Write-only properties show no accessor list; read-only ones show only "get".
					if (!memberDef.IsWriteOnly) {
						builder.Append(" { <span style=\"color: blue;\">get</span>; ");
						if (!memberDef.IsReadOnly)
							builder.Append("<span style=\"color: blue;\">set</span>; ");
						builder.Append("}");
					}
					break;
			}

			AppendDocumentationComment(builder, memberDef);
			// The parameter's own documentation is added only when the index points at an existing
			// parameter, so a stale or negative index is ignored.
			if ((ParameterIndex.HasValue) && (ParameterIndex.Value >= 0) && (ParameterIndex.Value < memberDef.Parameters.Count)) {
				IParameterDefinition param = memberDef.Parameters[ParameterIndex.Value];
				if ((param != null) && (!string.IsNullOrEmpty(param.Name)))
					AppendDocumentationComment(builder, memberDef, param.Name);
			}

			return builder.ToString();
		}

		/// <summary>
		/// Gets or sets the index of the parameter that is currently in context as part of a parameter information popup.
		/// </summary>
		/// <value>The index of the parameter that is currently in context as part of a parameter information popup.</value>
		public int? ParameterIndex {
			// Null outside a parameter information popup; it is also passed to AppendParameters.
			get;
			set;
		}
	}

}
