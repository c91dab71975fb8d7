namespace QuaneniaSoftware.Text.Languages.VB.Implementation.ContentProviders {

	using QuaneniaSoftware.Products.SyntaxEditor.Addons.DotNet;
	using QuaneniaSoftware.Text.Languages.DotNet;
	using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
	using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using System.Text;

	/// <summary>
	/// Represents a base class for VB content providers.
	/// </summary>
	internal abstract class VBContentProviderBase : DotNetContentProviderBase {

		/// <summary>
		/// Initializes a new instance of the <see cref="VBContentProviderBase"/> class.
		/// </summary>
		/// <param name="projectAssembly">The <see cref="IProjectAssembly"/> owning the content.</param>
		protected VBContentProviderBase(IProjectAssembly projectAssembly) : base(projectAssembly) {
		}
		
		/// <summary>
		/// Returns the native type keyword if the specified qualified name represents a native type, or <see langword="null"/> if it does not.
		/// </summary>
		/// <param name="qualifiedName">The qualified name to check.</param>
		/// <returns>The native type keyword if the specified qualified name represents a native type, or <see langword="null"/> if it does not.</returns>
		private static string GetNativeTypeKeyword(IQualifiedName qualifiedName) {
			// Return keyword if near-match found
			if ((qualifiedName != null) && (qualifiedName.Identifiers.Count == 2)) {
				// Only a two-part name whose first part is exactly "System" is looked up, so
				// "System.Int32" maps to "Integer" while an unqualified "Int32" or a deeper name
				// such as "System.Collections.List" returns null.
				ISimpleName nameComponent = qualifiedName.Identifiers[0];
				if ((nameComponent != null) && (nameComponent.Text == "System")) {
					nameComponent = qualifiedName.Identifiers[1];
					if (nameComponent != null)
						return VBContentProviderBase.GetNativeTypeKeyword("System." + nameComponent.Text);
				}
			}

			// A null name, a name with any other number of parts, or a first part other than
			// "System" yields null, which callers treat as "no keyword".
			return null;
		}

		/// <summary>
		/// Returns the native type keyword if the specified type name is a native type, or <see langword="null"/> if it is not.
		/// </summary>
		/// <param name="typeName">The type name to check.</param>
		/// <returns>The native type keyword if the specified type name is a native type, or <see langword="null"/> if it is not.</returns>
		internal static string GetNativeTypeKeyword(string typeName) {
			// The match is exact and case sensitive on the full dotted name; any type not listed
			// here, including other System types, returns null and is shown by its own name.
			switch (typeName) {
				case "System.Boolean": return "Boolean";
				case "System.Byte": return "Byte";
				case "System.Char": return "Char";
				// VB spells System.DateTime with the keyword Date, so the keyword does not always
				// match the CLR type name.
				case "System.DateTime": return "Date";
				case "System.Decimal": return "Decimal";
				case "System.Double": return "Double";
				// The VB keywords Short, Integer and Long differ from the CLR names Int16, Int32
				// and Int64, so these rows cannot be derived from the type name.
				case "System.Int16": return "Short";
				case "System.Int32": return "Integer";
				case "System.Int64": return "Long";
				case "System.Object": return "Object";
				case "System.SByte": return "SByte";
				case "System.Single": return "Single";
				case "System.String": return "String";
				case "System.UInt16": return "UShort";
				case "System.UInt32": return "UInteger";
				case "System.UInt64": return "ULong";
			}

			return null;
		}

		/// <summary>
		/// Appends the method definition contents to the specified <see cref="StringBuilder"/>.
		/// </summary>
		/// <param name="htmlSnippet">The <see cref="StringBuilder"/> to which to add the HTML snippet.</param>
		/// <param name="memberDef">The method member reference.</param>
		/// <param name="typeRefDisplayOptions">The options used to format the type reference.</param>
		/// <param name="defaultTypeNameMarkup">The HTML markup to use if a required type name cannot be resolved.</param>
		protected static void AppendMethodDefinition(StringBuilder htmlSnippet, ITypeMemberDefinition memberDef, TypeReferenceDisplayOptions typeRefDisplayOptions, string defaultTypeNameMarkup) {
			// Only the builder is required; a null member is rendered as the fallback markup
			// instead of throwing.
			if (htmlSnippet == null)
				throw new ArgumentNullException("htmlSnippet");

			if (memberDef != null) {
				// The "<Extension>" prefix is escaped, so the angle brackets appear as text rather
				// than being parsed as an HTML tag.
				if (memberDef.IsExtension)
					htmlSnippet.Append(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation.HtmlContentProvider.Escape("<Extension> "));
				
				// The declaring type is written first with the same options, so the result reads
				// as "Type.Method".
				if (memberDef.DeclaringType != null) {
					VBContentProviderBase.AppendTypeReference(htmlSnippet, memberDef.DeclaringType, typeRefDisplayOptions, defaultTypeNameMarkup);
					htmlSnippet.Append(".");
				}

				htmlSnippet.Append(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation.HtmlContentProvider.Escape(memberDef.Name));

				// Type parameters are appended only for a generic method definition, giving a form
				// such as "Method(Of T)".
				if (((ITypeMemberReference)memberDef).IsGenericMethodDefinition)
					AppendTypeParameters(htmlSnippet, memberDef.TypeParameters, typeRefDisplayOptions, defaultTypeNameMarkup);
			}
			else
				htmlSnippet.Append(defaultTypeNameMarkup);
		}

		/// <summary>
		/// Appends the parameter contents to the specified <see cref="StringBuilder"/>.
		/// </summary>
		/// <param name="htmlSnippet">The <see cref="StringBuilder"/> to which to add the HTML snippet.</param>
		/// <param name="memberDef">The type member definition.</param>
		/// <param name="typeRefDisplayOptions">The options used to format the type reference.</param>
		/// <param name="defaultTypeNameMarkup">The HTML markup to use if a required type name cannot be resolved.</param>
		/// <param name="currentParameterIndex">The index of the parameter that should be highlighted.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected static void AppendParameters(StringBuilder htmlSnippet, ITypeMemberDefinition memberDef, TypeReferenceDisplayOptions typeRefDisplayOptions, string defaultTypeNameMarkup, int? currentParameterIndex) {
			// A null member or an empty parameter list appends nothing at all, not even the
			// fallback markup.
			IParameterDefinitionCollection parameters = (memberDef != null ? memberDef.Parameters : null);

			if ((parameters != null) && (parameters.Count > 0)) {
				// For an extension method, the first parameter is the extended instance and is
				// skipped; it is skipped only when ExtensionType is also known.
				bool isExtension = memberDef.IsExtension && (memberDef.ExtensionType != null);
				// The separator test compares against startIndex, not zero, so that no leading
				// comma is written when the first parameter is skipped.
				int startIndex = (isExtension ? 1 : 0);
				for (int index = startIndex; index < parameters.Count; index++) {
					if (index > startIndex)
						htmlSnippet.Append(", ");

					IParameterDefinition param = parameters[index];
					if (param != null) {
						bool useSimpleFormat = true;
						// The highlighted parameter is compared with the raw collection index, so
						// for an extension method the index still counts the skipped first
						// parameter.
						if ((currentParameterIndex != null) && (currentParameterIndex == index)) {
							// Inside the bold current parameter, keyword colouring is dropped so
							// the whole parameter is shown in one style.
							useSimpleFormat = false;
							htmlSnippet.Append("<b>");
						}

						if (param.IsOptional) {
							if (useSimpleFormat)
								htmlSnippet.Append("<span style=\"color: blue;\">");
							htmlSnippet.Append("Optional ");
							if (useSimpleFormat)
								htmlSnippet.Append("</span>");
						}

						// Both ByReference and Output parameters are shown as ByRef, because VB
						// has no separate out keyword; ParamArray is shown only when neither flag
						// is set.
						if (param.IsByReference || param.IsOutput) {
							if (useSimpleFormat)
								htmlSnippet.Append("<span style=\"color: blue;\">");
							htmlSnippet.Append("ByRef ");
							if (useSimpleFormat)
								htmlSnippet.Append("</span>");
						}
						else if (param.IsParameterArray) {
							if (useSimpleFormat)
								htmlSnippet.Append("<span style=\"color: blue;\">");
							htmlSnippet.Append("ParamArray ");
							if (useSimpleFormat)
								htmlSnippet.Append("</span>");
						}
						
						// A missing parameter name is shown as "??" so that the "Name As Type"
						// shape is kept.
						htmlSnippet.Append(param.Name ?? "??");

						// Append the data type of the member
						if (useSimpleFormat)
							htmlSnippet.Append("<span style=\"color: blue;\">");
						htmlSnippet.Append(" As ");
						if (useSimpleFormat)
							htmlSnippet.Append("</span>");
						// A copy of the options is made so that clearing the highlight flag for
						// the current parameter does not affect the parameters that follow.
						TypeReferenceDisplayOptions parameterTypeDisplayOptions = typeRefDisplayOptions;
						if (!useSimpleFormat)
							parameterTypeDisplayOptions &= ~TypeReferenceDisplayOptions.CanHighlightTypeNames;
						VBContentProviderBase.AppendTypeReference(htmlSnippet, param.Type, parameterTypeDisplayOptions, defaultTypeNameMarkup);

						if ((currentParameterIndex != null) && (currentParameterIndex == index))
							htmlSnippet.Append("</b>");
					}
					else
						htmlSnippet.Append(defaultTypeNameMarkup);
				}
			}
		}

		/// <summary>
		/// Appends the type parameter list contents to the specified <see cref="StringBuilder"/>.
		/// </summary>
		/// <param name="htmlSnippet">The <see cref="StringBuilder"/> to which to add the HTML snippet.</param>
		/// <param name="typeParameters">The typeParameters to generate reference info for.</param>
		/// <param name="typeRefDisplayOptions">The options used to format the type reference.</param>
		/// <param name="defaultTypeNameMarkup">The HTML markup to use if a required type name cannot be resolved.</param>
		protected static void AppendTypeParameters(StringBuilder htmlSnippet, ITypeParameterCollection typeParameters, TypeReferenceDisplayOptions typeRefDisplayOptions, string defaultTypeNameMarkup) {
			// A null or empty collection appends nothing, so no empty "(Of )" list is ever
			// produced.
			if ((typeParameters != null) && (typeParameters.Count > 0)) {
				htmlSnippet.Append("(<span style=\"color: blue;\">Of</span> ");
				for (int index = 0; index < typeParameters.Count; index++) {
					if (index > 0)
						htmlSnippet.Append(", ");

					ITypeParameter typeParameter = typeParameters[index];
					if (typeParameter != null)
						VBContentProviderBase.AppendTypeReference(htmlSnippet, typeParameter, typeRefDisplayOptions, defaultTypeNameMarkup);
					else
						htmlSnippet.Append(defaultTypeNameMarkup);
				}
				htmlSnippet.Append(")");
			}
		}

		/// <summary>
		/// Appends the type reference contents to the specified <see cref="StringBuilder"/>.
		/// </summary>
		/// <param name="htmlSnippet">The <see cref="StringBuilder"/> to which to add the HTML snippet.</param>
		/// <param name="typeRef">The type reference to generate HTML markup for.</param>
		/// <param name="typeRefDisplayOptions">The options used to format the type reference.</param>
		/// <param name="defaultTypeNameMarkup">The HTML markup to use if a required type name cannot be resolved.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected static void AppendTypeReference(StringBuilder htmlSnippet, ITypeReference typeRef, TypeReferenceDisplayOptions typeRefDisplayOptions, string defaultTypeNameMarkup) {
			// A null type reference is not an error; it appends the fallback markup at the end of
			// the method.
			if (htmlSnippet == null)
				throw new ArgumentNullException("htmlSnippet");

			if (typeRef != null) {
				// Handle anonymous types
				ITypeDefinition typeDef = typeRef as ITypeDefinition;
				// Anonymous types have no name a user could write, so a localized placeholder is
				// shown instead of the qualified name.
				if ((typeDef != null) && (typeDef.IsAnonymous)) {
					// Use the SR.GetString(SRName.IntelliPromptPopupContentVBAnonymousType) component instead of the fully-qualified name
					bool doHighlighting = ((typeRefDisplayOptions & TypeReferenceDisplayOptions.CanHighlightTypeNames) == TypeReferenceDisplayOptions.CanHighlightTypeNames);
					if (doHighlighting)
						htmlSnippet.Append("<span style=\"color: #008080;\">");
					htmlSnippet.Append(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation.HtmlContentProvider.Escape(SR.GetString(SRName.IntelliPromptPopupContentVBAnonymousType)));
					if (doHighlighting)
						htmlSnippet.Append("</span>");
				}
				else {
					// Handle arrays
					if ((typeDef != null) && typeDef.IsArray) {
						// Nested arrays are unwrapped down to the innermost non-array element
						// type, collecting the outermost rank first, so the element type is
						// written once and followed by every rank in order.
						List<int> arrayRankSpecifiers = new List<int>();
						arrayRankSpecifiers.Add(typeDef.ArrayRank);
						while ((typeDef.ElementType != null) && typeDef.ElementType.IsArray) {
							typeDef = typeDef.ElementType;
							arrayRankSpecifiers.Add(typeDef.ArrayRank);
						}
						VBContentProviderBase.AppendTypeReference(htmlSnippet, typeDef.ElementType, typeRefDisplayOptions, defaultTypeNameMarkup);
						foreach (int arrayRankSpecifier in arrayRankSpecifiers) {
							// Append the rank for this array 
							htmlSnippet.Append("(");
							// A rank of n is written as n-1 commas, so a rank of 1 gives "()" and
							// a rank of 3 gives "(,,)".
							if (arrayRankSpecifier > 0)
								htmlSnippet.Append(new string(',', arrayRankSpecifier - 1));
							htmlSnippet.Append(")");
						}
					}

					// Handle by reference types
					else if ((typeDef != null) && (typeDef.IsByReference)) {
						// VB has no pointer or by-reference type syntax, so for these only the
						// element type is shown.
						VBContentProviderBase.AppendTypeReference(htmlSnippet, typeDef.ElementType, typeRefDisplayOptions, defaultTypeNameMarkup);
					}
					// Handle pointer types
					else if ((typeDef != null) && (typeDef.IsPointer)) {
						VBContentProviderBase.AppendTypeReference(htmlSnippet, typeDef.ElementType, typeRefDisplayOptions, defaultTypeNameMarkup);
					}
					else {
						// Handle nullable types
						IQualifiedName qualifiedName = typeRef.QualifiedName;
						// System.Nullable with one type argument is written in VB's short form, so
						// Nullable(Of Integer) is shown as "Integer?".
						if ((qualifiedName != null) && (qualifiedName.Identifiers.Count == 2)) {
							ISimpleName qualifiedNameComponent = qualifiedName.Identifiers[0];
							if ((qualifiedNameComponent != null) && (qualifiedNameComponent.Text == "System")) {
								qualifiedNameComponent = qualifiedName.Identifiers[1];
								if ((qualifiedNameComponent != null) && (qualifiedNameComponent.Text == "Nullable")) {
									// When the single type argument is not present, the recursive
									// call writes the fallback markup followed by "?".
									ITypeReference elementType = ((typeRef.TypeArguments != null) && (typeRef.TypeArguments.Count == 1) ? typeRef.TypeArguments[0] : null);
									VBContentProviderBase.AppendTypeReference(htmlSnippet, elementType, typeRefDisplayOptions, defaultTypeNameMarkup);
									htmlSnippet.Append("?");
									// The method returns here, so the array rank suffix at the end
									// is never added to a nullable type.
									return;
								}
							}
						}

						// Get branching values
						bool isFullName = ((typeRefDisplayOptions & TypeReferenceDisplayOptions.FullName) == TypeReferenceDisplayOptions.FullName);
						bool useNativeTypeKeywords = ((typeRefDisplayOptions & TypeReferenceDisplayOptions.UseNativeTypeKeywords) == TypeReferenceDisplayOptions.UseNativeTypeKeywords);
						bool doHighlighting = ((typeRefDisplayOptions & TypeReferenceDisplayOptions.CanHighlightTypeNames) == TypeReferenceDisplayOptions.CanHighlightTypeNames);

						// Handle native types
						string nativeTypeKeyword = (useNativeTypeKeywords ? GetNativeTypeKeyword(qualifiedName) : null);
						if (!string.IsNullOrEmpty(nativeTypeKeyword)) {
							// Type parameters are never coloured, even when highlighting is on.
							if (doHighlighting && !typeRef.IsTypeParameter)
								htmlSnippet.Append("<span style=\"color: blue;\">");
							htmlSnippet.Append(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation.HtmlContentProvider.Escape(nativeTypeKeyword));
							if (doHighlighting && !typeRef.IsTypeParameter)
								htmlSnippet.Append("</span>");
						}
						else {
							// Add the namespace prefix
							if (isFullName && (typeDef != null) && (!typeDef.IsTypeParameter)) {
								if (typeDef.DeclaringType != null) {
									VBContentProviderBase.AppendTypeReference(htmlSnippet, typeDef.DeclaringType, typeRefDisplayOptions, defaultTypeNameMarkup);
									htmlSnippet.Append(".");
								}
								else if (!string.IsNullOrEmpty(typeDef.Namespace)) {
									htmlSnippet.Append(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation.HtmlContentProvider.Escape(typeDef.Namespace));
									htmlSnippet.Append(".");
								}
							}

							// Add the name
							ISimpleName qualifiedNameComponent = (qualifiedName != null && qualifiedName.Identifiers != null ? qualifiedName.Identifiers.LastOrDefault<ISimpleName>() : null);
							if ((qualifiedNameComponent != null) && (!string.IsNullOrEmpty(qualifiedNameComponent.Text))) {
								if (doHighlighting && !typeRef.IsTypeParameter)
									htmlSnippet.Append("<span style=\"color: #008080;\">");
								htmlSnippet.Append(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation.HtmlContentProvider.Escape(qualifiedNameComponent.Text));
								if (doHighlighting && !typeRef.IsTypeParameter)
									htmlSnippet.Append("</span>");
							}

							if (typeRef.IsGenericType) {
								// Add the open generic parameter representation
								if ((typeDef != null) && (typeDef.TypeArguments.Count == 0)) {
									// UseNativeTypeKeywords is forced on inside type argument
									// lists, so a generic type shown with full names still shows
									// "List(Of Integer)".
									VBContentProviderBase.AppendTypeParameters(htmlSnippet, typeDef.TypeParameters, typeRefDisplayOptions | TypeReferenceDisplayOptions.UseNativeTypeKeywords, defaultTypeNameMarkup);
								}
								else {
									htmlSnippet.Append("(<span style=\"color: blue;\">Of</span> ");
									for (int index = 0; index < typeRef.TypeArguments.Count; index++) {
										if (index > 0)
											htmlSnippet.Append(", ");

										VBContentProviderBase.AppendTypeReference(htmlSnippet, typeRef.TypeArguments[index], typeRefDisplayOptions | TypeReferenceDisplayOptions.UseNativeTypeKeywords, defaultTypeNameMarkup);
									}
									htmlSnippet.Append(")");

								}
							}
						}

						// Array ranks
						if (!typeRef.IsTypeDefinition && (qualifiedName != null) && qualifiedName.HasArrayRankSpecifiers) {
							IList<int> arrayRankSpecifiers = qualifiedName.ArrayRankSpecifiers;
							if (arrayRankSpecifiers != null) {
								foreach (int arrayRankSpecifier in arrayRankSpecifiers) {
									// Append the rank for this array 
									htmlSnippet.Append("(");
									// Unlike the branch above, a rank of 1 or less gives "()"
									// here, so a rank of 0 also gives "()".
									if (arrayRankSpecifier > 1)
										htmlSnippet.Append(new string(',', arrayRankSpecifier - 1));
									htmlSnippet.Append(")");
								}
							}
						}
					}
				}
			}
			else
				htmlSnippet.Append(defaultTypeNameMarkup);
		}

		/// <summary>
		/// Returns the fully formatted cref value suitable for display.
		/// </summary>
		/// <param name="cref">The cref reference to format.</param>
		/// <returns>The fully formatted cref value suitable for display.</returns>
		protected override string FormatCRef(string cref) {
			// The prefix is removed only when the second character is a colon, so
			// "T:System.String" becomes "System.String".
			if (cref == null)
				return null;

			// Remove the leading character and colon
			if ((cref.Length >= 2) && (cref[1] == ':'))
				cref = cref.Substring(2);

			// Backtick arity markers are replaced with placeholder parameter names; only arities 1
			// to 7 are handled, so "`8" stays as it is. Because "`1" is replaced before any larger
			// marker, an arity such as "`12" becomes "(Of T)2".
			return cref.Replace("{", "(Of ").Replace('}', ')')
				.Replace("`1", "(Of T)")
				.Replace("`2", "(Of T,U)")
				.Replace("`3", "(Of T,U,V)")
				.Replace("`4", "(Of T,U,V,W)")
				.Replace("`5", "(Of T,U,V,W,X)")
				.Replace("`6", "(Of T,U,V,W,X,Y)")
				.Replace("`7", "(Of T,U,V,W,X,Y,Z)")
			;
		}
	}
}
