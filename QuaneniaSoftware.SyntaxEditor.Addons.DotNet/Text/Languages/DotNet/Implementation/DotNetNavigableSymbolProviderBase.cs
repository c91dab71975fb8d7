/*
 * Builds the symbol lists for a .NET code editor's navigation bar by walking the AST held in the
 * document's parse data. GetSymbols is the entry point and acts only for the
 * NavigableSymbolSelector context. With no parent symbol, it collects type declarations
 * recursively through AddTypeSymbolsFromAst. With a parent symbol, AddMemberSymbolsFromAst finds
 * the type declaration enclosing that symbol's offset and collects its members. Derived classes
 * create the actual symbol objects through the two abstract factory methods, and results are
 * sorted by a shared comparer before being wrapped in a set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Languages.DotNet;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Implementation {
	///////////////////////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Represents a base implementation of an <see cref="INavigableSymbolProvider" /> for .NET languages.
	/// </summary>
	public abstract class DotNetNavigableSymbolProviderBase : INavigableSymbolProvider {

		///////////////////////////////////////////////////////////////////////////////////////////
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void AddMemberSymbolsFromAst(IList<INavigableSymbol> symbols, ITextSnapshot snapshot, IAstNode astNode, INavigableSymbol typeSymbol) {
			// If either the AST or the parent symbol is null, nothing is added and the caller's
			// list stays as it was.
			if ((astNode != null) && (typeSymbol != null)) {

				// Find the TypeDeclaration
				astNode = astNode.FindDescendantNode(typeSymbol.NavigationSnapshotOffset.HasValue ? typeSymbol.NavigationSnapshotOffset.Value.Offset : typeSymbol.SnapshotRange.StartOffset);
				// The search starts at the symbol's navigation offset when it has one, otherwise
				// at the start of its range. The loop then climbs from the node found there until
				// it meets the nearest class, enum, interface or struct declaration, so a position
				// inside a nested type resolves to the innermost type.
				TypeDeclaration typeDecl = null;
				while ((astNode != null) && (typeDecl == null)) {
					switch (astNode.Id) {
						case DotNetAstNodeId.ClassDeclaration:
						case DotNetAstNodeId.EnumerationDeclaration:
						case DotNetAstNodeId.InterfaceDeclaration:
						case DotNetAstNodeId.StructureDeclaration:
							typeDecl = astNode as TypeDeclaration;
							break;
					}
					// The move to the parent also runs on the step that finds the declaration; the
					// loop then stops because typeDecl is set, and astNode is not used again.
					astNode = astNode.Parent;
				}

				if (typeDecl != null) {
					// Each kind of type keeps its members in a differently typed body. The enum
					// members go through Cast<IAstNode>() so that all four cases yield the same
					// sequence type.
					IEnumerable<IAstNode> memberDecls = null;
					switch (typeDecl.Id) {
						case DotNetAstNodeId.ClassDeclaration:
							ClassDeclaration typeDeclClass = typeDecl as ClassDeclaration;
							if ((typeDeclClass != null) && (typeDeclClass.Body != null) && typeDeclClass.Body.HasMembers)
								memberDecls = typeDeclClass.Body.Members;
							break;

						case DotNetAstNodeId.EnumerationDeclaration:
							EnumerationDeclaration typeDeclEnumeration = typeDecl as EnumerationDeclaration;
							if ((typeDeclEnumeration != null) && (typeDeclEnumeration.Body != null) && typeDeclEnumeration.Body.HasMembers)
								memberDecls = typeDeclEnumeration.Body.Members.Cast<IAstNode>();
							break;

						case DotNetAstNodeId.InterfaceDeclaration:
							InterfaceDeclaration typeDeclInterface = typeDecl as InterfaceDeclaration;
							if ((typeDeclInterface != null) && (typeDeclInterface.Body != null) && typeDeclInterface.Body.HasMembers)
								memberDecls = typeDeclInterface.Body.Members;
							break;

						case DotNetAstNodeId.StructureDeclaration:
							StructureDeclaration typeDeclStructure = typeDecl as StructureDeclaration;
							if ((typeDeclStructure != null) && (typeDeclStructure.Body != null) && typeDeclStructure.Body.HasMembers)
								memberDecls = typeDeclStructure.Body.Members;
							break;

					}

					// A missing body or one without members leaves memberDecls null, and the
					// method returns without adding symbols.
					if (memberDecls == null)
						return;

					// Members that are not TypeMemberDeclaration, that lack a start or end offset,
					// or for which the factory returns null are skipped without error.
					foreach (IAstNode memberDeclBase in memberDecls) {
						TypeMemberDeclaration memberDecl = memberDeclBase as TypeMemberDeclaration;
						if (memberDecl != null) {
							int? startOffset = memberDecl.StartOffset;
							if (startOffset.HasValue) {
								int? endOffset = memberDecl.EndOffset;
								if (endOffset.HasValue) {

									INavigableSymbol symbol = this.CreateTypeMemberSymbol(memberDecl, snapshot);
									if (symbol != null)
										symbols.Add(symbol);
									
								}
							}
						}
					}
				}
				
			}
		}

		///////////////////////////////////////////////////////////////////////////////////////////
		private void AddTypeSymbolsFromAst(IList<INavigableSymbol> symbols, ITextSnapshot snapshot, IAstNode astNode) {
			if (astNode != null) {

				// Container nodes (the compilation unit, namespaces, and class, interface and
				// struct bodies) always recurse into their children. A type declaration recurses
				// only after it has produced a symbol. Any other node id leaves addChildren false,
				// so the walk stops there.
				bool addChildren = false;
				switch (astNode.Id) {
					case DotNetAstNodeId.ClassBody:
					case DotNetAstNodeId.CompilationUnit:
					case DotNetAstNodeId.InterfaceBody:
					case DotNetAstNodeId.NamespaceBody:
					case DotNetAstNodeId.NamespaceDeclaration:
					case DotNetAstNodeId.StructureBody:
						addChildren = true;
						break;

					case DotNetAstNodeId.ClassDeclaration:
					case DotNetAstNodeId.DelegateDeclaration:
					case DotNetAstNodeId.EnumerationDeclaration:
					case DotNetAstNodeId.InterfaceDeclaration:
					case DotNetAstNodeId.StructureDeclaration:
						TypeDeclaration typeDecl = astNode as TypeDeclaration;
						if (typeDecl != null) {
							int? startOffset = typeDecl.StartOffset;
							if (startOffset.HasValue) {
								int? endOffset = typeDecl.EndOffset;
								if (endOffset.HasValue && (typeDecl.Name != null)) {

									INavigableSymbol symbol = this.CreateTypeSymbol(typeDecl, snapshot);
									if (symbol != null) {

										// Enum and delegate declarations add their own symbol but
										// are not descended into. Class, interface and struct
										// declarations descend so that nested types are found. For
										// example, namespace N { class A { struct B {} } } adds A
										// and then B before sorting.
										switch (typeDecl.Id) {
											case DotNetAstNodeId.ClassDeclaration:
											case DotNetAstNodeId.InterfaceDeclaration:
											case DotNetAstNodeId.StructureDeclaration:
												addChildren = true;
												break;
										}

										symbols.Add(symbol);
									}

								}
							}
						}
						break;
				}

				// Recursion is depth-first, so nested types are appended right after their
				// containing type. The final order still comes from the sort in GetSymbols.
				if (addChildren && astNode.HasChildren) {
					foreach (IAstNode node in astNode.Children)
						this.AddTypeSymbolsFromAst(symbols, snapshot, node);
				}
			}
		}

		///////////////////////////////////////////////////////////////////////////////////////////
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Decl")]
		protected abstract INavigableSymbol CreateTypeMemberSymbol(TypeMemberDeclaration memberDecl, ITextSnapshot snapshot);

		///////////////////////////////////////////////////////////////////////////////////////////
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Decl")]
		protected abstract INavigableSymbol CreateTypeSymbol(TypeDeclaration typeDecl, ITextSnapshot snapshot);
		// Define comparer
		private IComparer<INavigableSymbol> navigationSymbolComparer = new NavigableSymbolContentProviderComparer();

		///////////////////////////////////////////////////////////////////////////////////////////
		internal static string GetModifierImageKey(Modifiers modifiers) {
			// The checks run in a fixed order and the first matching flag wins, so a value
			// carrying several access bits maps to the earliest key tested. A value with none of
			// the four flags yields "Public".
			if ((modifiers & Modifiers.Private) == Modifiers.Private)
				return "Private";
			if ((modifiers & Modifiers.Assembly) == Modifiers.Assembly)
				return "Internal";
			if ((modifiers & Modifiers.Family) == Modifiers.Family)
				return "Protected";
			if ((modifiers & Modifiers.FamilyOrAssembly) == Modifiers.FamilyOrAssembly)
				return "Protected";
			return "Public";
		}

		///////////////////////////////////////////////////////////////////////////////////////////
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		internal static QualifiedName GetTypeQualifiedName(IAstNode astNode) {

			// A null node gives null. A non-null node with no type or namespace ancestors gives an
			// empty QualifiedName.
			if (astNode == null)
				return null;

			// The walk goes from the node up to the root, so outer names are met later and are
			// inserted at index 0 to land in front. For class C<T> inside class O inside namespace
			// A.B, the identifiers become C<T>, then O.C<T>, then A.B.O.C<T>.
			QualifiedName qualifiedName = new QualifiedName();
			while (astNode != null) {
				switch (astNode.Id) {

					case DotNetAstNodeId.ClassDeclaration:
						ClassDeclaration classDecl = astNode as ClassDeclaration;
						if ((classDecl != null) && (classDecl.Name != null)) {
							// The clone, not the declaration's own Name, receives one type
							// argument per non-null type parameter. Each type argument is a
							// QualifiedName holding just the parameter's name.
							SimpleName classIdentifier = classDecl.Name.Clone();
							qualifiedName.Identifiers.Insert(0, classIdentifier);

							if (classDecl.HasTypeParameters) {
								foreach (TypeParameter typeParameter in classDecl.TypeParameters) {
									if (typeParameter != null)
										classIdentifier.TypeArguments.Add(new QualifiedName(null, false, new SimpleName(typeParameter.Name)));
								}
							}
						}
						break;

					case DotNetAstNodeId.DelegateDeclaration:
						DelegateDeclaration delegateDecl = astNode as DelegateDeclaration;
						if ((delegateDecl != null) && (delegateDecl.Name != null)) {
							SimpleName delegateIdentifier = delegateDecl.Name.Clone();
							qualifiedName.Identifiers.Insert(0, delegateIdentifier);

							if (delegateDecl.HasTypeParameters) {
								foreach (TypeParameter typeParameter in delegateDecl.TypeParameters) {
									if (typeParameter != null)
										delegateIdentifier.TypeArguments.Add(new QualifiedName(null, false, new SimpleName(typeParameter.Name)));
								}
							}
						}
						break;

					// Enumerations cannot declare type parameters here, so only the name is
					// inserted.
					case DotNetAstNodeId.EnumerationDeclaration:
						EnumerationDeclaration enumDecl = astNode as EnumerationDeclaration;
						if ((enumDecl != null) && (enumDecl.Name != null)) {
							SimpleName enumIdentifier = enumDecl.Name.Clone();
							qualifiedName.Identifiers.Insert(0, enumIdentifier);
						}
						break;

					case DotNetAstNodeId.InterfaceDeclaration:
						InterfaceDeclaration interfaceDecl = astNode as InterfaceDeclaration;
						if ((interfaceDecl != null) && (interfaceDecl.Name != null)) {
							SimpleName interfaceIdentifier = interfaceDecl.Name.Clone();
							qualifiedName.Identifiers.Insert(0, interfaceIdentifier);

							if (interfaceDecl.HasTypeParameters) {
								foreach (TypeParameter typeParameter in interfaceDecl.TypeParameters) {
									if (typeParameter != null)
										interfaceIdentifier.TypeArguments.Add(new QualifiedName(null, false, new SimpleName(typeParameter.Name)));
								}
							}
						}
						break;

					case DotNetAstNodeId.NamespaceDeclaration:
						NamespaceDeclaration namespaceDecl = astNode as NamespaceDeclaration;
						if ((namespaceDecl != null) && (namespaceDecl.Name != null) && namespaceDecl.Name.HasIdentifiers) {
							// Namespace parts are inserted at indexes 0, 1, 2 and so on, so a
							// dotted name keeps its order in front of what was collected so far. A
							// namespace declaration further up then goes in front of that again.
							int i = 0;
							foreach (SimpleName namespaceIdentifier in namespaceDecl.Name.Identifiers)
								qualifiedName.Identifiers.Insert(i++, namespaceIdentifier.Clone());
						}
						break;

					case DotNetAstNodeId.StructureDeclaration:
						StructureDeclaration structDecl = astNode as StructureDeclaration;
						if ((structDecl != null) && (structDecl.Name != null)) {
							SimpleName structIdentifier = structDecl.Name.Clone();
							qualifiedName.Identifiers.Insert(0, structIdentifier);

							if (structDecl.HasTypeParameters) {
								foreach (TypeParameter typeParameter in structDecl.TypeParameters) {
									if (typeParameter != null)
										structIdentifier.TypeArguments.Add(new QualifiedName(null, false, new SimpleName(typeParameter.Name)));
								}
							}
						}
						break;

				}
				// The climb continues past the first type, so every enclosing type and namespace
				// contributes to the name, up to the root.
				astNode = astNode.Parent;
			}

			return qualifiedName;
		}
		/// <summary>
		/// Returns symbols for the specified context and parent symbol.
		/// </summary>
		/// <param name="context">The context requesting navigable symbols.</param>
		/// <param name="snapshotOffset">The snapshot offset at the time the symbols are requested.</param>
		/// <param name="parentSymbol">The parent symbol for which to get children with the returned set; or <c>null</c> for no parent symbol.</param>
		/// <returns>
		/// An <see cref="INavigableSymbolSet" /> containing all relevant navigable symbols for the specified context and parent symbol, or <c>null</c> if symbols are not available for the specified context.
		/// </returns>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0")]
		public virtual INavigableSymbolSet GetSymbols(INavigableRequestContext context, TextSnapshotOffset snapshotOffset, INavigableSymbol parentSymbol) {
			// A null context or a deleted offset throws before any work is done.
			if (context == null)
				throw new ArgumentNullException("context");
			if (snapshotOffset.IsDeleted)
				throw new ArgumentOutOfRangeException("snapshotOffset");

			// Any other context, a document that is not an ICodeDocument, or parse data without a
			// .NET AST all fall through to the empty set at the end.
			if (context == NavigableRequestContexts.NavigableSymbolSelector) {
				ICodeDocument document = snapshotOffset.Snapshot.Document as ICodeDocument;
				if (document != null) {
					IDotNetParseData parseData = document.ParseData as IDotNetParseData;
					if ((parseData != null) && (parseData.Ast != null)) {
						// The list is filled by one of the two walkers and then sorted with the
						// shared comparer, so the returned order follows the comparer rather than
						// document order.
						List<INavigableSymbol> navigableSymbols = new List<INavigableSymbol>();

						if (parentSymbol != null) {
							// The snapshot carried by the parse data is preferred, so symbols are
							// created against the snapshot the AST came from. The request's
							// snapshot is used only when the parse data has none.
							AddMemberSymbolsFromAst(navigableSymbols, parseData.Snapshot != null ? parseData.Snapshot : snapshotOffset.Snapshot, parseData.Ast, parentSymbol);
						}
						else {
							AddTypeSymbolsFromAst(navigableSymbols, parseData.Snapshot != null ? parseData.Snapshot : snapshotOffset.Snapshot, parseData.Ast);
						}

						// Sort the symbols
						navigableSymbols.Sort(this.navigationSymbolComparer);

						// Return the symbols
						return new NavigableSymbolSet(navigableSymbols);
					}
				}
			}

			// A set built from null is returned here instead of a null reference.
			return new NavigableSymbolSet(null);
		}
	}
}
