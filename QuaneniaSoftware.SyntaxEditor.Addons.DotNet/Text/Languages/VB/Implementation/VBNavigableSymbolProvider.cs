/*
 * Builds navigable symbols for Visual Basic type and member declarations, each with a navigation
 * offset at the declared name, a range running from any documentation comment to the end of the
 * declaration, and an HTML snippet. The snippet starts with an img tag whose resource key is the
 * declaration kind plus GetModifierImageKey's key, followed by a VB-style signature.
 * CreateTypeSymbol and CreateTypeMemberSymbol build that tag and pass names, type names and
 * parameters to three static helpers. AppendQualifiedNameMarkup and AppendSimpleNameMarkup call
 * each other recursively for generic type arguments, and AppendParameterDeclarationsMarkup uses
 * both for each parameter. Identifier text goes through HtmlContentProvider.Escape before it
 * enters the markup.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.Text.Languages.VB.Implementation.ContentProviders;
using QuaneniaSoftware.Text.Parsing.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;

namespace QuaneniaSoftware.Text.Languages.VB.Implementation {
	/// <summary>
	/// Represents an implmentation of a <see cref="INavigableSymbolProvider"/> for the Visual Basic language.
	/// </summary>
	public class VBNavigableSymbolProvider : DotNetNavigableSymbolProviderBase {

		/// <summary>
		/// Writes parameters as comma-separated VB declarations such as "Optional ByRef x As "
		/// followed by the type. A null list writes nothing. Null entries are skipped without
		/// adding a separator, because isFirst is cleared only after a non-null entry is written.
		/// </summary>
		private static void AppendParameterDeclarationsMarkup(StringBuilder htmlSnippet, IList<ParameterDeclaration> parameterDecls) {
			if (parameterDecls != null) {
				bool isFirst = true;
				foreach (ParameterDeclaration parameter in parameterDecls) {
					if (parameter != null) {
						if (!isFirst)
							htmlSnippet.Append(", ");
						isFirst = false;

						// Modifiers are flag bits, so each keyword is tested on its own and
						// several can appear together, always in the order Optional, ByRef,
						// ParamArray.
						if ((parameter.Modifiers & ParameterModifiers.Optional) == ParameterModifiers.Optional)
							htmlSnippet.Append("Optional ");
						// ByReference and Output both render as ByRef, since VB has only that one
						// keyword for passing by reference.
						if (((parameter.Modifiers & ParameterModifiers.ByReference) == ParameterModifiers.ByReference) || ((parameter.Modifiers & ParameterModifiers.Output) == ParameterModifiers.Output))
							htmlSnippet.Append("ByRef ");
						if ((parameter.Modifiers & ParameterModifiers.ParameterArray) == ParameterModifiers.ParameterArray)
							htmlSnippet.Append("ParamArray ");
						// A missing name or type is shown as "?" so the "name As type" shape of
						// the signature stays intact.
						if (parameter.Name != null)
							AppendSimpleNameMarkup(htmlSnippet, parameter.Name);
						else
							htmlSnippet.Append("?");

						htmlSnippet.Append(" As ");
						if (parameter.Type != null)
							AppendQualifiedNameMarkup(htmlSnippet, parameter.Type, true);
						else
							htmlSnippet.Append("?");
					}
				}
			}
		}

		/// <summary>
		/// Writes nothing for a null name or one without identifiers. With allowAliases, an alias
		/// takes precedence and is written with a trailing dot ahead of the identifiers. Failing
		/// that, a global name may be replaced by a native keyword or prefixed with "Global.".
		/// Without allowAliases, the dotted identifiers are written directly.
		/// </summary>
		private static void AppendQualifiedNameMarkup(StringBuilder htmlSnippet, QualifiedName qualifiedName, bool allowAliases) {
			if ((qualifiedName != null) && (qualifiedName.HasIdentifiers)) {
				bool appendRegularPrefix = true;

				// Allow aliases
				if (allowAliases) {
					// Check for alias
					if (!String.IsNullOrEmpty(qualifiedName.Alias)) {
						htmlSnippet.Append(HtmlContentProvider.Escape(qualifiedName.Alias));
						htmlSnippet.Append(".");
					}
					else if (qualifiedName.IsGlobal) {
						// Check for native types
						string nativeType = null;
						// Only an exact two-part System.X name without type arguments is looked
						// up, so a generic name under System keeps its full Global-qualified form.
						if ((qualifiedName.HasIdentifiers) && (qualifiedName.Identifiers.Count == 2) && (!qualifiedName.Identifiers[1].HasTypeArguments) && (qualifiedName.Identifiers[0].Text == "System")) {
							nativeType = VBContentProviderBase.GetNativeTypeKeyword("System." + qualifiedName.Identifiers[1].Text);
							if (nativeType != null) {
								htmlSnippet.Append(HtmlContentProvider.Escape(nativeType));
								// The keyword replaces the whole dotted name, so the identifier
								// loop below is skipped, but array rank specifiers are still
								// appended after the keyword.
								appendRegularPrefix = false;
							}
						}

						// When the lookup returns null, the name falls back to a "Global." prefix
						// followed by the full dotted identifiers.
						if (nativeType == null) 
							htmlSnippet.Append("Global.");
					}
				}

				// Output regular prefix
				if (appendRegularPrefix) {
					bool isFirstIdentifier = true;
					foreach (SimpleName simpleName in qualifiedName.Identifiers) {
						if (!isFirstIdentifier)
							htmlSnippet.Append(".");
						isFirstIdentifier = false;
						AppendSimpleNameMarkup(htmlSnippet, simpleName);
					}
				}

				// Append any array rank specifiers
				if (qualifiedName.HasArrayRankSpecifiers) {
					foreach (int arrayRankSpecifier in qualifiedName.ArrayRankSpecifiers) {
						htmlSnippet.Append("(");
						if (arrayRankSpecifier > 1)
							htmlSnippet.Append(new string(',', arrayRankSpecifier - 1));
						htmlSnippet.Append(")");
					}
				}
			}
		}

		/// <summary>
		/// Writes the escaped identifier text, then any type arguments as "(Of A,B)". Type
		/// arguments are separated by a bare comma, while parameters use a comma and a space. Each
		/// argument recurses through AppendQualifiedNameMarkup with aliases allowed, so nested
		/// generics render at any depth.
		/// </summary>
		private static void AppendSimpleNameMarkup(StringBuilder htmlSnippet, SimpleName simpleName) {
			if (simpleName != null) {
				htmlSnippet.Append(HtmlContentProvider.Escape(simpleName.Text));
				if (simpleName.HasTypeArguments) {
					htmlSnippet.Append("(Of ");
					bool isFirst = true;
					foreach (QualifiedName typeArgument in simpleName.TypeArguments) {
						if (!isFirst)
							htmlSnippet.Append(",");
						isFirst = false;
						AppendQualifiedNameMarkup(htmlSnippet, typeArgument, true);
					}
					htmlSnippet.Append(")");
				}
			}
		}

		/// <summary>
		/// Creates the symbol for a type member declaration.
		/// </summary>
		/// <param name="memberDecl">A <see cref="TypeMemberDeclaration"/>.</param>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/> to provide the symbol for.</param>
		/// <returns>A <see cref="NavigableSymbol"/>.</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		[SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
		protected override INavigableSymbol CreateTypeMemberSymbol(TypeMemberDeclaration memberDecl, ITextSnapshot snapshot) {
			// Both arguments are required, and memberDecl must have StartOffset and EndOffset
			// values, since their Value properties are read unconditionally.
			if (memberDecl == null)
				throw new ArgumentNullException("memberDecl");
			if (snapshot == null)
				throw new ArgumentNullException("snapshot");

			// Navigation defaults to the start of the declaration. Each case moves it to the name
			// when the name carries an offset, and the ?? operator keeps the previous value when
			// it does not.
			int startOffset = memberDecl.StartOffset.Value;

			// Every handled case appends its resource key and closes the img tag before writing
			// the signature text, so the markup is complete on every path that returns a symbol.
			StringBuilder htmlSnippet = new StringBuilder("<img src=\"resource:");
			switch (memberDecl.Id) {
				case DotNetAstNodeId.ConstructorDeclaration:
					htmlSnippet.Append("Method");
					htmlSnippet.Append(GetModifierImageKey(memberDecl.Modifiers));
					htmlSnippet.Append("\" align=\"absbottom\" /> ");
					// If the node is not a ConstructorDeclaration or has no name, only the image
					// is written. Parentheses are written even when there are no parameters,
					// giving "Name()".
					ConstructorDeclaration constructorDecl = memberDecl as ConstructorDeclaration;
					if ((constructorDecl != null) && (constructorDecl.Name != null)) {
						startOffset = constructorDecl.Name.StartOffset ?? startOffset;
						AppendSimpleNameMarkup(htmlSnippet, constructorDecl.Name);
						htmlSnippet.Append("(");
						if (constructorDecl.HasParameters)
							AppendParameterDeclarationsMarkup(htmlSnippet, constructorDecl.Parameters);
						htmlSnippet.Append(")");
					}
					break;
				case DotNetAstNodeId.EnumerationMemberDeclaration:
					// Enumeration members take no modifier key, unlike the other member kinds.
					htmlSnippet.Append("EnumerationItem");
					htmlSnippet.Append("\" align=\"absbottom\" /> ");
					EnumerationMemberDeclaration enumerationMemberDecl = memberDecl as EnumerationMemberDeclaration;
					if ((enumerationMemberDecl != null) && (enumerationMemberDecl.Name != null)) {
						startOffset = enumerationMemberDecl.Name.StartOffset ?? startOffset;
						AppendSimpleNameMarkup(htmlSnippet, enumerationMemberDecl.Name);
					}
					break;
				case DotNetAstNodeId.EventDeclaration:
					htmlSnippet.Append("Event");
					htmlSnippet.Append(GetModifierImageKey(memberDecl.Modifiers));
					htmlSnippet.Append("\" align=\"absbottom\" /> ");
					EventDeclaration eventDeclaration = memberDecl as EventDeclaration;
					// An event with several declarators lists every named one separated by ", ".
					// Navigation goes to the first named declarator, and unnamed ones are skipped.
					if ((eventDeclaration != null) && (eventDeclaration.HasDeclarators)) {
						bool isFirst = true;
						foreach (VariableDeclarator declarator in eventDeclaration.Declarators) {
							if ((declarator != null) && (declarator.Name != null)) {
								if (isFirst) {
									startOffset = declarator.Name.StartOffset ?? startOffset;
								}
								else {
									htmlSnippet.Append(", ");
								}
								isFirst = false;
								AppendSimpleNameMarkup(htmlSnippet, declarator.Name);
							}
						}
					}
					break;
				case DotNetAstNodeId.FieldDeclaration:
					FieldDeclaration fieldDeclaration = memberDecl as FieldDeclaration;
					// A single constant declarator is enough to switch the image for the whole
					// declaration. For example, three declarators with one of kind Constant
					// produce the "Constant" key.
					bool isConstant = (fieldDeclaration != null) && (fieldDeclaration.HasDeclarators) && (fieldDeclaration.Declarators.Any(d => (d != null) && (d.Kind == VariableDeclaratorKind.Constant)));
					htmlSnippet.Append(isConstant ? "Constant" : "Field");
					htmlSnippet.Append(GetModifierImageKey(memberDecl.Modifiers));
					htmlSnippet.Append("\" align=\"absbottom\" /> ");
					if ((fieldDeclaration != null) && (fieldDeclaration.HasDeclarators)) {
						bool isFirst = true;
						foreach (VariableDeclarator declarator in fieldDeclaration.Declarators) {
							if ((declarator != null) && (declarator.Name != null)) {
								if (isFirst) {
									startOffset = declarator.Name.StartOffset ?? startOffset;
								}
								else {
									htmlSnippet.Append(", ");
								}
								isFirst = false;
								AppendSimpleNameMarkup(htmlSnippet, declarator.Name);
							}
						}
					}
					break;
				case DotNetAstNodeId.InterfaceMethodDeclaration:
					htmlSnippet.Append("Method");
					htmlSnippet.Append(GetModifierImageKey(memberDecl.Modifiers));
					htmlSnippet.Append("\" align=\"absbottom\" /> ");
					InterfaceMethodDeclaration interfaceMethodDeclaration = memberDecl as InterfaceMethodDeclaration;
					if ((interfaceMethodDeclaration != null) && (interfaceMethodDeclaration.Name != null)) {
						startOffset = interfaceMethodDeclaration.Name.StartOffset ?? startOffset;
						// Type parameters are added as type arguments to the Clone result and not
						// to Name itself. AppendSimpleNameMarkup then renders method M with type
						// parameter T as "M(Of T)", followed by the parameter list.
						if (interfaceMethodDeclaration.HasTypeParameters) {
							SimpleName name = interfaceMethodDeclaration.Name.Clone();
							foreach (TypeParameter typeParameter in interfaceMethodDeclaration.TypeParameters) {
								if (typeParameter != null)
									name.TypeArguments.Add(new QualifiedName(null, false, new SimpleName(typeParameter.Name)));
							}
							AppendSimpleNameMarkup(htmlSnippet, name);
						}
						else
							AppendSimpleNameMarkup(htmlSnippet, interfaceMethodDeclaration.Name);
						htmlSnippet.Append("(");
						if (interfaceMethodDeclaration.HasParameters)
							AppendParameterDeclarationsMarkup(htmlSnippet, interfaceMethodDeclaration.Parameters);
						htmlSnippet.Append(")");
					}
					break;
				case DotNetAstNodeId.InterfaceEventDeclaration:
					htmlSnippet.Append("Event");
					htmlSnippet.Append(GetModifierImageKey(memberDecl.Modifiers));
					htmlSnippet.Append("\" align=\"absbottom\" /> ");
					InterfaceEventDeclaration interfaceEventDeclaration = memberDecl as InterfaceEventDeclaration;
					if ((interfaceEventDeclaration != null) && (interfaceEventDeclaration.Name != null)) {
						startOffset = interfaceEventDeclaration.Name.StartOffset ?? startOffset;
						AppendSimpleNameMarkup(htmlSnippet, interfaceEventDeclaration.Name);
					}
					break;
				case DotNetAstNodeId.InterfacePropertyDeclaration:
					htmlSnippet.Append("Property");
					htmlSnippet.Append(GetModifierImageKey(memberDecl.Modifiers));
					htmlSnippet.Append("\" align=\"absbottom\" /> ");
					// Interface properties are read through PropertyDeclaration. If the node is
					// not one, the as cast yields null and only the image is written.
					PropertyDeclaration interfacePropertyDeclaration = memberDecl as PropertyDeclaration;
					if ((interfacePropertyDeclaration != null) && (interfacePropertyDeclaration.Name != null)) {
						startOffset = interfacePropertyDeclaration.Name.StartOffset ?? startOffset;
						AppendSimpleNameMarkup(htmlSnippet, interfacePropertyDeclaration.Name);
						// Unlike methods, properties get parentheses only when they have
						// parameters, so a plain property shows just its name while an indexed one
						// shows "Item(i As " followed by its type and ")".
						if (interfacePropertyDeclaration.HasParameters) {
							htmlSnippet.Append("(");
							AppendParameterDeclarationsMarkup(htmlSnippet, interfacePropertyDeclaration.Parameters);
							htmlSnippet.Append(")");
						}
					}
					break;
				case DotNetAstNodeId.MethodDeclaration:
					htmlSnippet.Append("Method");
					htmlSnippet.Append(GetModifierImageKey(memberDecl.Modifiers));
					htmlSnippet.Append("\" align=\"absbottom\" /> ");
					MethodDeclaration methodDeclaration = memberDecl as MethodDeclaration;
					if ((methodDeclaration != null) && (methodDeclaration.Name != null)) {
						startOffset = methodDeclaration.Name.StartOffset ?? startOffset;
						// Uses the same technique as interface methods: type parameters are added
						// to the cloned name so they render as "(Of T)".
						if (methodDeclaration.HasTypeParameters) {
							SimpleName methodName = methodDeclaration.Name.Clone();
							foreach (TypeParameter typeParameter in methodDeclaration.TypeParameters) {
								if (typeParameter != null)
									methodName.TypeArguments.Add(new QualifiedName(null, false, new SimpleName(typeParameter.Name)));
							}
							AppendSimpleNameMarkup(htmlSnippet, methodName);
						}
						else
							AppendSimpleNameMarkup(htmlSnippet, methodDeclaration.Name);
						htmlSnippet.Append("(");
						if (methodDeclaration.HasParameters)
							AppendParameterDeclarationsMarkup(htmlSnippet, methodDeclaration.Parameters);
						htmlSnippet.Append(")");
					}
					break;
				case DotNetAstNodeId.PropertyDeclaration:
					htmlSnippet.Append("Property");
					htmlSnippet.Append(GetModifierImageKey(memberDecl.Modifiers));
					htmlSnippet.Append("\" align=\"absbottom\" /> ");
					PropertyDeclaration propertyDeclaration = memberDecl as PropertyDeclaration;
					if ((propertyDeclaration != null) && (propertyDeclaration.Name != null)) {
						startOffset = propertyDeclaration.Name.StartOffset ?? startOffset;
						AppendSimpleNameMarkup(htmlSnippet, propertyDeclaration.Name);
						if (propertyDeclaration.HasParameters) {
							htmlSnippet.Append("(");
							AppendParameterDeclarationsMarkup(htmlSnippet, propertyDeclaration.Parameters);
							htmlSnippet.Append(")");
						}
					}
					break;
				// Declaration kinds not listed here produce no symbol.
				default:
					return null;
			}

			// The range starts at the documentation comment when one exists, so that comment
			// counts as part of the member's span, while navigation goes to the name offset chosen
			// above.
			return new NavigableSymbol() {
				NavigationSnapshotOffset = new TextSnapshotOffset(snapshot, startOffset),
				SnapshotRange = new TextSnapshotRange(snapshot, memberDecl.DocumentationComment?.StartOffset ?? memberDecl.StartOffset.Value, memberDecl.EndOffset.Value),
				ContentProvider = new HtmlContentProvider(htmlSnippet.ToString()),
			};
		}

		/// <summary>
		/// Creates the symbol for a type declaration.
		/// </summary>
		/// <param name="typeDecl">A <see cref="TypeDeclaration"/>.</param>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/> to provide the symbol for.</param>
		/// <returns>A <see cref="NavigableSymbol"/>.</returns>
		protected override INavigableSymbol CreateTypeSymbol(TypeDeclaration typeDecl, ITextSnapshot snapshot) {
			// Both arguments are required. A null result from GetTypeQualifiedName means no symbol
			// is produced, and the check happens before any offsets are read.
			if (typeDecl == null)
				throw new ArgumentNullException("typeDecl");
			if (snapshot == null)
				throw new ArgumentNullException("snapshot");

			QualifiedName qualifiedName = GetTypeQualifiedName(typeDecl);
			if (qualifiedName == null)
				return null;

			// As with members, the range is widened to include a leading documentation comment.
			// Navigation targets the type's name, or the declaration start when the name has no
			// offset.
			int startOffset = typeDecl.DocumentationComment?.StartOffset ?? typeDecl.StartOffset.Value;

			// The symbol is created before its snippet exists. ContentProvider is assigned only
			// once the markup is finished.
			NavigableSymbol result = new NavigableSymbol() {
				NavigationSnapshotOffset = new TextSnapshotOffset(snapshot, typeDecl.Name.StartOffset ?? typeDecl.StartOffset.Value),
				SnapshotRange = new TextSnapshotRange(snapshot, startOffset, typeDecl.EndOffset.Value),
			};

			StringBuilder htmlSnippet = new StringBuilder("<img src=\"resource:");
			switch (typeDecl.Id) {
				case DotNetAstNodeId.ClassDeclaration:
					htmlSnippet.Append("Class");
					break;
				case DotNetAstNodeId.DelegateDeclaration:
					htmlSnippet.Append("Delegate");
					break;
				case DotNetAstNodeId.EnumerationDeclaration:
					htmlSnippet.Append("Enumeration");
					break;
				case DotNetAstNodeId.InterfaceDeclaration:
					htmlSnippet.Append("Interface");
					break;
				case DotNetAstNodeId.StructureDeclaration:
					htmlSnippet.Append("Structure");
					break;
			}
			htmlSnippet.Append(GetModifierImageKey(typeDecl.Modifiers));
			htmlSnippet.Append("\" align=\"absbottom\" /> ");
			// Aliases are disabled here, so the type's own name is written without alias, Global
			// prefix or native keyword mapping. Its type arguments still go through
			// AppendSimpleNameMarkup with aliases allowed.
			AppendQualifiedNameMarkup(htmlSnippet, qualifiedName, false);

			result.ContentProvider = new HtmlContentProvider(htmlSnippet.ToString());

			return result;
		}

	}

}
