/*
 * Turns parsed C# type and member declarations into navigable symbols. Each symbol pairs a caret
 * offset to jump to, a snapshot range covering the declaration (and its documentation comment when
 * one is attached), and an HTML snippet showing an icon plus a C#-style signature. The two
 * overrides pick the icon resource key from the node id and modifiers, then write names through
 * three static helpers that all append into one shared StringBuilder. AppendQualifiedNameMarkup
 * and AppendSimpleNameMarkup call each other to render nested generic type arguments, and
 * AppendParameterDeclarationsMarkup uses both for each parameter.
 */
namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation {
	using QuaneniaSoftware.Text;
	using QuaneniaSoftware.Text.Languages.CSharp.Implementation.ContentProviders;
	using QuaneniaSoftware.Text.Languages.DotNet;
	using QuaneniaSoftware.Text.Languages.DotNet.Ast;
	using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
	using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Parsing.Implementation;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using System.Text;

	/// <summary>
	/// Represents a provider that can locate navigable symbols in a CSharp document using IntelliPrompt technologies.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
	public class CSharpNavigableSymbolProvider : DotNetNavigableSymbolProviderBase {

		/// <summary>
		/// Appends the HTML markup for a list of parameter declarations to the <see cref="StringBuilder"/>.
		/// </summary>
		/// <param name="htmlSnippet">The <see cref="StringBuilder"/> to append the output to.</param>
		/// <param name="parameterDecls">The <see cref="T:IList{ParameterDeclaration}" /> to write HTML markup for.</param>
		private static void AppendParameterDeclarationsMarkup(StringBuilder htmlSnippet, IList<ParameterDeclaration> parameterDecls) {
			// A null list appends nothing, so callers can pass the list without checking it; each
			// non-null entry renders as modifiers, type, a space and name, e.g. "ref int count".
			if (parameterDecls != null) {
				// The separator goes before each parameter except the first one actually written,
				// so null entries skipped in the list never produce a leading or doubled ", ".
				bool isFirst = true;
				foreach (ParameterDeclaration parameterDecl in parameterDecls) {
					if (parameterDecl != null) {
						if (!isFirst) htmlSnippet.Append(", ");
						isFirst = false;

						// Modifier flags are tested independently in this fixed order, so a
						// combined value writes every matching keyword; for example Extension plus
						// ByReference gives "this ref ".
						if ((parameterDecl.Modifiers & ParameterModifiers.Extension) == ParameterModifiers.Extension)
							htmlSnippet.Append("this ");
						if ((parameterDecl.Modifiers & ParameterModifiers.ByReference) == ParameterModifiers.ByReference)
							htmlSnippet.Append("ref ");
						if ((parameterDecl.Modifiers & ParameterModifiers.Output) == ParameterModifiers.Output)
							htmlSnippet.Append("out ");
						if ((parameterDecl.Modifiers & ParameterModifiers.ParameterArray) == ParameterModifiers.ParameterArray)
							htmlSnippet.Append("params ");
						// A missing type or name is shown as "?" so the parameter still occupies
						// its slot, e.g. a parameter lacking a type renders as "? value".
						if (parameterDecl.Type != null)
							AppendQualifiedNameMarkup(htmlSnippet, parameterDecl.Type, true);
						else
							htmlSnippet.Append("?");
						htmlSnippet.Append(" ");
						if (parameterDecl.Name != null)
							AppendSimpleNameMarkup(htmlSnippet, parameterDecl.Name);
						else
							htmlSnippet.Append("?");
					}
				}
			}
		}

		/// <summary>
		/// Appends the HTML markup for a <see cref="QualifiedName"/> to the <see cref="StringBuilder"/>.
		/// </summary>
		/// <param name="htmlSnippet">The <see cref="StringBuilder"/> to append the output to.</param>
		/// <param name="qualifiedName">The <see cref="QualifiedName"/> to write HTML markup for.</param>
		/// <param name="allowAliases">A value indicating whether to allow aliases.</param>
		private static void AppendQualifiedNameMarkup(StringBuilder htmlSnippet, QualifiedName qualifiedName, bool allowAliases) {
			// Nothing is written for a null name or one without identifiers, not even a pointer or
			// array suffix, because those are appended inside this block.
			if ((qualifiedName != null) && qualifiedName.HasIdentifiers) {
				// Append the identifiers
				bool isFirst = true;
				// Alias and global prefixes are considered only when allowAliases is true;
				// explicit interface names and a type's own name are passed with false, so they
				// print the bare identifier chain.
				if (allowAliases) {
					// An alias wins over the global flag: alias "Q" on identifier X gives "Q::X",
					// and IsGlobal is not checked at all.
					if (!string.IsNullOrEmpty(qualifiedName.Alias)) {
						htmlSnippet.Append(HtmlContentProvider.Escape(qualifiedName.Alias));
						htmlSnippet.Append("::");
					}
					else if (qualifiedName.IsGlobal) {
						string nativeType = null;
						// A global name of exactly two identifiers, whose first is System and
						// whose second has no type arguments, may map to a C# keyword; e.g. global
						// System.Int32 is looked up as "System.Int32", and if a keyword comes back
						// it is written instead of the dotted chain.
						if (qualifiedName.HasIdentifiers && (qualifiedName.Identifiers.Count == 2) && !qualifiedName.Identifiers[1].HasTypeArguments && (qualifiedName.Identifiers[0].Text == "System")) {
							nativeType = CSharpContentProviderBase.GetNativeTypeKeyword("System." + qualifiedName.Identifiers[1].Text);
							if (nativeType != null) {
								htmlSnippet.Append(HtmlContentProvider.Escape(nativeType));
								// Clearing isFirst here is what suppresses the identifier loop
								// below, so the keyword replaces the name rather than preceding
								// it.
								isFirst = false;
							}
						}

						// When no keyword applies the name keeps its global:: prefix and the
						// identifiers follow as usual.
						if (nativeType == null)
							htmlSnippet.Append("global::");
					}
				}

				// isFirst is still true whenever no keyword was written, which covers the alias,
				// non-global and aliases-disallowed paths.
				if (isFirst) {
					bool isFirstSimpleName = true;
					// Identifiers are joined with dots, each through AppendSimpleNameMarkup so
					// that generic arguments on any segment are rendered, e.g. A.B&lt;C&gt;.D.
					foreach (SimpleName simpleName in qualifiedName.Identifiers) {
						if (!isFirstSimpleName) htmlSnippet.Append(".");
						isFirstSimpleName = false;

						AppendSimpleNameMarkup(htmlSnippet, simpleName);
					}
				}

				// Append any pointer level
				if (qualifiedName.PointerLevel > 0)
					htmlSnippet.Append(new string('*', qualifiedName.PointerLevel));

				// Append array rank specifiers
				if (qualifiedName.HasArrayRankSpecifiers) {
					// Each entry becomes one bracket pair holding rank minus one commas; ranks {1,
					// 2} give "[][,]". A rank of 0 or less writes empty brackets, the same as rank
					// 1.
					foreach (int rank in qualifiedName.ArrayRankSpecifiers) {
						htmlSnippet.Append("[");
						if (rank > 1)
							htmlSnippet.Append(new string(',', rank - 1));
						htmlSnippet.Append("]");
					}
				}
			}
		}

		/// <summary>
		/// Appends the HTML markup for a <see cref="SimpleName"/> to the <see cref="StringBuilder"/>.
		/// </summary>
		/// <param name="htmlSnippet">The <see cref="StringBuilder"/> to append the output to.</param>
		/// <param name="simpleName">The <see cref="SimpleName"/> to write HTML markup for.</param>
		private static void AppendSimpleNameMarkup(StringBuilder htmlSnippet, SimpleName simpleName) {
			// A null name writes nothing, so callers passing a possibly null declarator or
			// parameter name get no output rather than an exception.
			if (simpleName != null) {
				htmlSnippet.Append(HtmlContentProvider.Escape(simpleName.Text));

				// Append type arguments
				if (simpleName.HasTypeArguments) {
					// The angle brackets are written as entities so the generic list shows as text
					// in the HTML snippet; arguments are separated by a bare comma, e.g.
					// Dictionary&lt;string,int&gt;.
					htmlSnippet.Append("&lt;");
					bool isFirst = true;
					foreach (QualifiedName typeArg in simpleName.TypeArguments) {
						if (!isFirst) htmlSnippet.Append(",");
						isFirst = false;

						// Type arguments recurse back into AppendQualifiedNameMarkup with aliases
						// allowed, so a global System.Int32 argument can render as a keyword and
						// nesting of any depth is handled.
						AppendQualifiedNameMarkup(htmlSnippet, typeArg, true);
					}
					htmlSnippet.Append("&gt;");
				}
			}
		}

		/// <summary>
		/// Creates an <see cref="INavigableSymbol"/> for a type member declaration.
		/// </summary>
		/// <param name="memberDecl">The <see cref="TypeMemberDeclaration"/> to examine.</param>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/> that contains the declaration.</param>
		/// <returns>A <see cref="INavigableSymbol"/> instance, or <c>null</c> if the member kind is not supported.</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation.HtmlContentProvider.Escape(System.String)")]
		[SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
		protected override INavigableSymbol CreateTypeMemberSymbol(TypeMemberDeclaration memberDecl, ITextSnapshot snapshot) {
			// Both arguments are required; everything below dereferences them.
			if (memberDecl == null)
				throw new ArgumentNullException("memberDecl");
			if (snapshot == null)
				throw new ArgumentNullException("snapshot");

			// Initialize the location for the navigation
			int navigationOffset = memberDecl.StartOffset.Value;

			// Create the HTML snippet to display
			StringBuilder htmlSnippet = new StringBuilder("<img src=\"resource:");
			// Each case finishes the img tag with an icon resource key and then writes the
			// signature. When the cast or name check fails the case breaks early, leaving the icon
			// with no text and the navigation offset at the declaration start.
			switch (memberDecl.Id) {
				case DotNetAstNodeId.ConstructorDeclaration:
					htmlSnippet.Append("Method");
					htmlSnippet.Append(GetModifierImageKey(memberDecl.Modifiers));
					htmlSnippet.Append("\" align=\"absbottom\" /> ");
					ConstructorDeclaration ctorDecl = memberDecl as ConstructorDeclaration;
					if ((ctorDecl == null) || (ctorDecl.Name == null)) break;
					// The caret target moves to the name when its position is known; otherwise it
					// stays at the start of the whole declaration, which can lie before the name.
					if (ctorDecl.Name.StartOffset.HasValue) {
						navigationOffset = ctorDecl.Name.StartOffset.Value;
					}

					AppendSimpleNameMarkup(htmlSnippet, ctorDecl.Name);
					htmlSnippet.Append("(");
					// Parameters are written only when present, so a parameterless constructor
					// shows as Name().
					if (ctorDecl.HasParameters)
						AppendParameterDeclarationsMarkup(htmlSnippet, ctorDecl.Parameters);
					htmlSnippet.Append(")");
					break;

				case DotNetAstNodeId.EnumerationMemberDeclaration:
					// Enumeration members use a fixed icon key with no modifier suffix.
					htmlSnippet.Append("EnumerationItem");
					htmlSnippet.Append("\" align=\"absbottom\" /> ");
					EnumerationMemberDeclaration enumMemberDecl = memberDecl as EnumerationMemberDeclaration;
					if ((enumMemberDecl == null) || (enumMemberDecl.Name == null)) break;
					if (enumMemberDecl.Name.StartOffset.HasValue) {
						navigationOffset = enumMemberDecl.Name.StartOffset.Value;
					}

					AppendSimpleNameMarkup(htmlSnippet, enumMemberDecl.Name);
					break;

				case DotNetAstNodeId.EventDeclaration:
					htmlSnippet.Append("Event");
					htmlSnippet.Append(GetModifierImageKey(memberDecl.Modifiers));
					htmlSnippet.Append("\" align=\"absbottom\" /> ");
					EventDeclaration eventDecl = memberDecl as EventDeclaration;
					// An event declaration can declare several names; all are listed
					// comma-separated, while navigation targets the first one that has a name.
					if ((eventDecl == null) || !eventDecl.HasDeclarators)
						break;

					bool isFirst = true;
					foreach (VariableDeclarator declarator in eventDecl.Declarators) {
						// Declarators that are null or unnamed are skipped entirely, with no
						// separator written for them.
						if ((declarator != null) && (declarator.Name != null)) {
							if (isFirst) {
								if (declarator.Name.StartOffset.HasValue) {
									navigationOffset = declarator.Name.StartOffset.Value;
								}
							}
							else
								htmlSnippet.Append(", ");
							isFirst = false;

							// For an explicitly implemented event the first Implements entry is
							// printed before every declarator name, e.g. IFoo.Changed, with
							// aliases disallowed.
							if (eventDecl.HasImplements && eventDecl.Implements.Any()) {
								QualifiedName implementsName = eventDecl.Implements.FirstOrDefault();
								if (implementsName != null) {
									AppendQualifiedNameMarkup(htmlSnippet, implementsName, false);
									htmlSnippet.Append(".");
								}
							}
							AppendSimpleNameMarkup(htmlSnippet, declarator.Name);
						}
					}
					break;

				case DotNetAstNodeId.FieldDeclaration:
					// Only the icon is affected: if any declarator has Constant kind the whole
					// declaration gets the Constant key, e.g. for "const int A = 1, B = 2;".
					bool isConst = (memberDecl is FieldDeclaration) && ((FieldDeclaration)memberDecl).HasDeclarators && ((FieldDeclaration)memberDecl).Declarators.Any(d => (d != null) && (d.Kind == VariableDeclaratorKind.Constant));
					htmlSnippet.Append(isConst ? "Constant" : "Field");
					htmlSnippet.Append(GetModifierImageKey(memberDecl.Modifiers));
					htmlSnippet.Append("\" align=\"absbottom\" /> ");
					FieldDeclaration fieldDecl = memberDecl as FieldDeclaration;
					if ((fieldDecl == null) || !fieldDecl.HasDeclarators)
						break;

					// As with events, every named declarator is listed and the caret goes to the
					// first one, e.g. "x, y" for "int x, y;".
					bool isFirstDeclarator = true;
					foreach (VariableDeclarator declarator in fieldDecl.Declarators) {
						if ((declarator != null) && (declarator.Name != null)) {
							if (isFirstDeclarator) {
								if (declarator.Name.StartOffset.HasValue) {
									navigationOffset = declarator.Name.StartOffset.Value;
								}
							}
							else
								htmlSnippet.Append(", ");
							isFirstDeclarator = false;

							AppendSimpleNameMarkup(htmlSnippet, declarator.Name);
						}
					}
					break;

				case DotNetAstNodeId.InterfaceEventDeclaration:
					htmlSnippet.Append("Event");
					htmlSnippet.Append(GetModifierImageKey(memberDecl.Modifiers));
					htmlSnippet.Append("\" align=\"absbottom\" /> ");
					InterfaceEventDeclaration interfaceEventDecl = memberDecl as InterfaceEventDeclaration;
					if ((interfaceEventDecl == null) || (interfaceEventDecl.Name == null)) break;
					if (interfaceEventDecl.Name.StartOffset.HasValue) {
						navigationOffset = interfaceEventDecl.Name.StartOffset.Value;
					}
					AppendSimpleNameMarkup(htmlSnippet, interfaceEventDecl.Name);
					break;

				case DotNetAstNodeId.InterfaceMethodDeclaration:
					htmlSnippet.Append("Method");
					htmlSnippet.Append(GetModifierImageKey(memberDecl.Modifiers));
					htmlSnippet.Append("\" align=\"absbottom\" /> ");
					InterfaceMethodDeclaration interfaceMethodDecl = memberDecl as InterfaceMethodDeclaration;
					if ((interfaceMethodDecl == null) || (interfaceMethodDecl.Name == null)) break;
					if (interfaceMethodDecl.Name.StartOffset.HasValue) {
						navigationOffset = interfaceMethodDecl.Name.StartOffset.Value;
					}
					// Type parameters are shown by adding each one as a type argument on a clone
					// of the name, so method M with T and U renders as M&lt;T,U&gt;.
					if (interfaceMethodDecl.HasTypeParameters) {
						SimpleName name = interfaceMethodDecl.Name.Clone();
						foreach (TypeParameter typeParam in interfaceMethodDecl.TypeParameters) {
							if (typeParam != null)
								name.TypeArguments.Add(new QualifiedName(null, false, new SimpleName(typeParam.Name)));
						}
						AppendSimpleNameMarkup(htmlSnippet, name);
					}
					else
						AppendSimpleNameMarkup(htmlSnippet, interfaceMethodDecl.Name);

					htmlSnippet.Append("(");
					if (interfaceMethodDecl.HasParameters)
						AppendParameterDeclarationsMarkup(htmlSnippet, interfaceMethodDecl.Parameters);
					htmlSnippet.Append(")");
					break;

				case DotNetAstNodeId.InterfacePropertyDeclaration:
					htmlSnippet.Append("Property");
					htmlSnippet.Append(GetModifierImageKey(memberDecl.Modifiers));
					htmlSnippet.Append("\" align=\"absbottom\" /> ");
					// Interface properties are handled through the PropertyDeclaration type; a
					// node that is not one breaks with only the icon written.
					PropertyDeclaration interfacePropertyDecl = memberDecl as PropertyDeclaration;
					if ((interfacePropertyDecl == null) || (interfacePropertyDecl.Name == null)) break;
					if (interfacePropertyDecl.Name.StartOffset.HasValue) {
						navigationOffset = interfacePropertyDecl.Name.StartOffset.Value;
					}

					AppendSimpleNameMarkup(htmlSnippet, interfacePropertyDecl.Name);
					// A property with parameters gets them in square brackets, e.g. Name[int
					// index]; without parameters only the name is shown.
					if (!interfacePropertyDecl.HasParameters)
						break;

					htmlSnippet.Append("[");
					AppendParameterDeclarationsMarkup(htmlSnippet, interfacePropertyDecl.Parameters);
					htmlSnippet.Append("]");
					break;

				case DotNetAstNodeId.MethodDeclaration:
					htmlSnippet.Append("Method");
					htmlSnippet.Append(GetModifierImageKey(memberDecl.Modifiers));
					htmlSnippet.Append("\" align=\"absbottom\" /> ");
					MethodDeclaration methodDecl = memberDecl as MethodDeclaration;
					if ((methodDecl == null) || (methodDecl.Name == null)) break;
					if (methodDecl.Name.StartOffset.HasValue) {
						navigationOffset = methodDecl.Name.StartOffset.Value;
					}

					// For an explicit interface implementation the interface name is written
					// before the method name, and type parameters are then not shown.
					if (methodDecl.HasImplements && methodDecl.Implements.Any()) {
						// Only the first Implements entry is written, without alias or global
						// prefix, e.g. IDisposable.Dispose().
						QualifiedName implementsName = methodDecl.Implements.FirstOrDefault();
						if (implementsName != null) {
							AppendQualifiedNameMarkup(htmlSnippet, implementsName, false);
							htmlSnippet.Append(".");
						}
						AppendSimpleNameMarkup(htmlSnippet, methodDecl.Name);
					}
					else if (methodDecl.HasTypeParameters) {
						// A generic method that is not an explicit implementation gets its type
						// parameters appended as type arguments on a cloned name, as in the
						// interface method case.
						SimpleName name = methodDecl.Name.Clone();
						foreach (TypeParameter typeParam in methodDecl.TypeParameters) {
							if (typeParam != null)
								name.TypeArguments.Add(new QualifiedName(null, false, new SimpleName(typeParam.Name)));
						}
						AppendSimpleNameMarkup(htmlSnippet, name);
					}
					else
						AppendSimpleNameMarkup(htmlSnippet, methodDecl.Name);

					htmlSnippet.Append("(");
					if (methodDecl.HasParameters)
						AppendParameterDeclarationsMarkup(htmlSnippet, methodDecl.Parameters);
					htmlSnippet.Append(")");
					break;

				case DotNetAstNodeId.OperatorDeclaration:
					htmlSnippet.Append("Operator");
					// Operators use a fixed icon key, and the word operator follows the icon, then
					// the symbol and the parameter list, e.g. operator +(Point a, Point b). No
					// name node is read here, so the caret stays at the declaration start.
					htmlSnippet.Append("\" align=\"absbottom\" /> operator ");
					OperatorDeclaration operatorDecl = memberDecl as OperatorDeclaration;
					if (operatorDecl == null) break;

					// Symbols containing < or > are passed through Escape so they display
					// literally in HTML; IsTrue and IsFalse write the words true and false, and
					// operator kinds not listed write no symbol.
					switch (operatorDecl.Operator) {
						case OperatorKind.Addition: htmlSnippet.Append("+"); break;
						case OperatorKind.BitwiseAnd: htmlSnippet.Append("&"); break;
						case OperatorKind.BitwiseOr: htmlSnippet.Append("|"); break;
						case OperatorKind.Division: htmlSnippet.Append("/"); break;
						case OperatorKind.ExclusiveOr: htmlSnippet.Append("^"); break;
						case OperatorKind.GreaterThan: htmlSnippet.Append(HtmlContentProvider.Escape(">")); break;
						case OperatorKind.GreaterThanOrEqual: htmlSnippet.Append(HtmlContentProvider.Escape(">=")); break;
						case OperatorKind.IsFalse: htmlSnippet.Append("false"); break;
						case OperatorKind.IsTrue: htmlSnippet.Append("true"); break;
						case OperatorKind.LeftShift: htmlSnippet.Append(HtmlContentProvider.Escape("<<")); break;
						case OperatorKind.LessThan: htmlSnippet.Append(HtmlContentProvider.Escape("<")); break;
						case OperatorKind.LessThanOrEqual: htmlSnippet.Append(HtmlContentProvider.Escape("<=")); break;
						case OperatorKind.Modulus: htmlSnippet.Append("%"); break;
						case OperatorKind.Multiplication: htmlSnippet.Append("*"); break;
						case OperatorKind.Negation: htmlSnippet.Append("-"); break;
						case OperatorKind.OnesComplement: htmlSnippet.Append("~"); break;
						case OperatorKind.PostDecrement: htmlSnippet.Append("--"); break;
						case OperatorKind.PostIncrement: htmlSnippet.Append("++"); break;
						case OperatorKind.RightShift: htmlSnippet.Append(HtmlContentProvider.Escape(">>")); break;
						case OperatorKind.Subtraction: htmlSnippet.Append("-"); break;
						case OperatorKind.ValueEquality: htmlSnippet.Append("=="); break;
						case OperatorKind.ValueInequality: htmlSnippet.Append("!="); break;
					}

					htmlSnippet.Append("(");
					if (operatorDecl.HasParameters)
						AppendParameterDeclarationsMarkup(htmlSnippet, operatorDecl.Parameters);
					htmlSnippet.Append(")");
					break;

				case DotNetAstNodeId.PropertyDeclaration:
					htmlSnippet.Append("Property");
					htmlSnippet.Append(GetModifierImageKey(memberDecl.Modifiers));
					htmlSnippet.Append("\" align=\"absbottom\" /> ");
					PropertyDeclaration propertyDecl = memberDecl as PropertyDeclaration;
					if ((propertyDecl == null) || (propertyDecl.Name == null)) break;
					if (propertyDecl.Name.StartOffset.HasValue) {
						navigationOffset = propertyDecl.Name.StartOffset.Value;
					}

					// An explicitly implemented property shows the interface name before the
					// property name.
					if (propertyDecl.HasImplements && propertyDecl.Implements.Any()) {
						// As with methods, only the first Implements entry is written, without
						// alias or global prefix.
						QualifiedName implementsName = propertyDecl.Implements.FirstOrDefault();
						if (implementsName != null) {
							AppendQualifiedNameMarkup(htmlSnippet, implementsName, false);
							htmlSnippet.Append(".");
						}
						AppendSimpleNameMarkup(htmlSnippet, propertyDecl.Name);
					}
					else
						AppendSimpleNameMarkup(htmlSnippet, propertyDecl.Name);

					// A property with parameters is written with its parameters in square
					// brackets, as for interface properties.
					if (!propertyDecl.HasParameters)
						break;

					htmlSnippet.Append("[");
					AppendParameterDeclarationsMarkup(htmlSnippet, propertyDecl.Parameters);
					htmlSnippet.Append("]");
					break;

				default:
					// Node ids without a case produce no symbol at all, rather than a symbol with
					// an incomplete snippet.
					return null;
			}

			// The range starts at the documentation comment when one is attached, so the whole
			// commented block belongs to the symbol, and ends at the declaration's end; both
			// offsets need values, since reading Value on an empty nullable throws.
			return new NavigableSymbol() {
				NavigationSnapshotOffset = new TextSnapshotOffset(snapshot, navigationOffset),
				SnapshotRange = new TextSnapshotRange(snapshot, (memberDecl.DocumentationComment != null ? memberDecl.DocumentationComment.StartOffset.Value : memberDecl.StartOffset).Value, (memberDecl.EndOffset.Value)),
				ContentProvider = new HtmlContentProvider(htmlSnippet.ToString()),
			};
		}

		/// <summary>
		/// Creates an <see cref="INavigableSymbol"/> for a type declaration.
		/// </summary>
		/// <param name="typeDecl">The <see cref="TypeDeclaration"/> to examine.</param>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/> that contains the declaration.</param>
		/// <returns>A <see cref="INavigableSymbol"/> instance, or <c>null</c> if the type has no name.</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected override INavigableSymbol CreateTypeSymbol(TypeDeclaration typeDecl, ITextSnapshot snapshot) {
			if (typeDecl == null)
				throw new ArgumentNullException("typeDecl");
			if (snapshot == null)
				throw new ArgumentNullException("snapshot");

			// A null result from GetTypeQualifiedName means there is no name to display, so no
			// symbol is made.
			QualifiedName typeName = GetTypeQualifiedName(typeDecl);
			if (typeName == null)
				return null;

			// The caret goes to the type name when its start is known, falling back to the
			// declaration start; the range is built the same way as for members.
			NavigableSymbol newHighlight = new NavigableSymbol() {
				NavigationSnapshotOffset = new TextSnapshotOffset(snapshot, (typeDecl.Name.StartOffset ?? typeDecl.StartOffset).Value),
				SnapshotRange = new TextSnapshotRange(snapshot, (typeDecl.DocumentationComment != null ? typeDecl.DocumentationComment.StartOffset.Value : typeDecl.StartOffset).Value, (typeDecl.EndOffset.Value)),
			};

			// Create the HTML snippet to display
			StringBuilder htmlSnippet = new StringBuilder("<img src=\"resource:");
			// Kinds other than the five listed add no kind name, so only the modifier key follows
			// the resource prefix.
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
			// Aliases are disallowed so the type name prints as its plain identifier chain,
			// including any type arguments the name carries.
			AppendQualifiedNameMarkup(htmlSnippet, typeName, false);

			newHighlight.ContentProvider = new HtmlContentProvider(htmlSnippet.ToString());
			return newHighlight;
		}

	}
}
