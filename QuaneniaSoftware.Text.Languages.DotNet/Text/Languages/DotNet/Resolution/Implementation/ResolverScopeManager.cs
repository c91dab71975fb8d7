using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using QuaneniaSoftware.Text.Languages.DotNet;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation;
using QuaneniaSoftware.Text.Parsing;

namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution.Implementation {
	/// <summary>
	/// Provides scope management functionality for <see cref="Resolver"/>.
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	internal class ResolverScopeManager {

		/// <summary>
		/// Represents a scope context that a <see cref="ResolverScopeManager"/> instance will evaluate itself based upon.
		/// </summary>
		public class ScopeContext {
			private IAstNode containingAstNode;
			private TypeDeclaration containingAstTypeDeclaration;
			private TypeMemberDeclaration containingAstTypeMemberDeclaration;
			private INamespaceDeclaration containingNamespaceDeclaration;
			private ITypeDefinition containingTypeDefinition;
			private ITypeMemberDefinition containingTypeMemberDefinition;
			private ITypeDefinition resolvedTypeDefinition;

			/// <summary>
			/// Initializes a new instance of the <see cref="ScopeContext"/> class.
			/// </summary>
			/// <param name="containingAstNode">The <see cref="IAstNode"/> containing the unresolved reference.</param>
			public ScopeContext(IAstNode containingAstNode) {
				this.containingAstNode = containingAstNode;
			}

			/// <summary>
			/// Initializes a new instance of the <see cref="ScopeContext"/> class.
			/// </summary>
			/// <param name="containingTypeMemberDefinition">The <see cref="ITypeMemberDefinition"/> containing the unresolved reference.</param>
			public ScopeContext(ITypeMemberDefinition containingTypeMemberDefinition) {
				this.containingTypeMemberDefinition = containingTypeMemberDefinition;
				// A member context resolves to its declaring type at once, so no syntax walk is
				// needed later.
				resolvedTypeDefinition = (containingTypeMemberDefinition != null ? containingTypeMemberDefinition.DeclaringType : null);
			}

			/// <summary>
			/// Initializes a new instance of the <see cref="ScopeContext"/> class.
			/// </summary>
			/// <param name="containingTypeDefinition">The <see cref="ITypeDefinition"/> containing the unresolved reference.</param>
			public ScopeContext(ITypeDefinition containingTypeDefinition) {
				this.containingTypeDefinition = containingTypeDefinition;
				resolvedTypeDefinition = containingTypeDefinition;
			}

			/// <summary>
			/// Initializes a new instance of the <see cref="ScopeContext"/> class.
			/// </summary>
			/// <param name="containingNamespaceDeclaration">The <see cref="INamespaceDeclaration"/> containing the unresolved reference.</param>
			public ScopeContext(INamespaceDeclaration containingNamespaceDeclaration) {
				this.containingNamespaceDeclaration = containingNamespaceDeclaration;
			}

			/// <summary>
			/// Initializes a new instance of the <see cref="ScopeContext"/> class.
			/// </summary>
			private ScopeContext() {
			}

			/// <summary>
			/// Clones this <see cref="ScopeContext"/> instance.
			/// </summary>
			/// <returns>A cloned instance.</returns>
			public ScopeContext Clone() {
				return new ResolverScopeManager.ScopeContext() {
					containingAstNode = containingAstNode,
					containingAstTypeDeclaration = containingAstTypeDeclaration,
					containingAstTypeMemberDeclaration = containingAstTypeMemberDeclaration,
					containingNamespaceDeclaration = containingNamespaceDeclaration,
					containingTypeDefinition = containingTypeDefinition,
					containingTypeMemberDefinition = containingTypeMemberDefinition,
					resolvedTypeDefinition = resolvedTypeDefinition
				};
			}

			/// <summary>
			/// Gets the <see cref="IAstNode"/> containing the unresolved reference.
			/// </summary>
			/// <value>The <see cref="IAstNode"/> containing the unresolved reference.</value>
			public IAstNode ContainingAstNode {
				get { return containingAstNode; }
			}

			/// <summary>
			/// Gets the <see cref="TypeDeclaration"/> containing the unresolved reference.
			/// </summary>
			/// <value>The <see cref="TypeDeclaration"/> containing the unresolved reference.</value>
			public TypeDeclaration ContainingAstTypeDeclaration {
				get {

					// Get containing AST type declaration
					if (containingAstTypeDeclaration == null) {
						// The walk stops at the nearest type declaration, so a reference inside a
						// nested type resolves to the nested type and not its container.
						IAstNode node = ContainingAstNode;
						while (node != null) {
							// The first member declaration met on the way up is recorded while the
							// type is searched for, so a later member lookup needs no second walk.
							// It is never overwritten once set.
							if (containingAstTypeMemberDeclaration == null) containingAstTypeMemberDeclaration = node as TypeMemberDeclaration;

							containingAstTypeDeclaration = node as TypeDeclaration;
							if (containingAstTypeDeclaration != null) break;

							node = node.Parent;
						}
					}

					return containingAstTypeDeclaration;
				}
			}

			/// <summary>
			/// Gets the <see cref="TypeMemberDeclaration"/> containing the unresolved reference.
			/// </summary>
			/// <value>The <see cref="TypeMemberDeclaration"/> containing the unresolved reference.</value>
			public TypeMemberDeclaration ContainingAstTypeMemberDeclaration {
				get {

					// Get containing AST type member declaration
					if (containingAstTypeMemberDeclaration == null) {
						IAstNode node = ContainingAstNode;
						while (node != null) {
							containingAstTypeMemberDeclaration = node as TypeMemberDeclaration;
							if (containingAstTypeMemberDeclaration != null) break;

							node = node.Parent;
						}
					}

					return containingAstTypeMemberDeclaration;
				}
			}

			/// <summary>
			/// Gets the <see cref="INamespaceDeclaration"/> containing the unresolved reference.
			/// </summary>
			/// <value>
			/// The <see cref="INamespaceDeclaration"/> containing the unresolved reference.
			/// </value>
			public INamespaceDeclaration ContainingNamespaceDeclaration {
				get { return containingNamespaceDeclaration; }
			}

			/// <summary>
			/// Gets the <see cref="ITypeDefinition"/> containing the unresolved reference.
			/// </summary>
			/// <value>The <see cref="ITypeDefinition"/> containing the unresolved reference.</value>
			public ITypeDefinition ContainingTypeDefinition {
				get { return containingTypeDefinition; }
			}

			/// <summary>
			/// Gets the <see cref="ITypeMemberDefinition"/> containing the unresolved reference.
			/// </summary>
			/// <value>
			/// The <see cref="ITypeMemberDefinition"/> containing the unresolved reference.
			/// </value>
			public ITypeMemberDefinition ContainingTypeMemberDefinition {
				get { return containingTypeMemberDefinition; }
			}

			/// <summary>
			/// Gets the type containing the unresolved reference.
			/// </summary>
			/// <param name="scopeManager">The <see cref="ResolverScopeManager"/> resolving the reference.</param>
			/// <returns>The type containing the unresolved reference.</returns>
			[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
			public ITypeDefinition GetResolvedContainingTypeDefinition(ResolverScopeManager scopeManager) {

				// Validate
				if (scopeManager == null) throw new ArgumentNullException("scopeManager");

				if ((resolvedTypeDefinition == null) && (containingAstNode != null)) {
					TypeDeclaration typeDecl = this.ContainingAstTypeDeclaration;
					// When the key is missing, TryGetValue sets resolvedTypeDefinition to null,
					// which is why the full lookup below runs.
					if ((typeDecl != null) && (scopeManager.resolverData.ResolvedTypeDeclarationCache.TryGetValue(typeDecl, out resolvedTypeDefinition) == false)) {

						// typeDecl is re-checked here because the outer condition also proceeds
						// when no declaration was found only via its short-circuit; a null name or
						// missing namespaces leaves the cached value null.
						if ((typeDecl != null) && (typeDecl.Name != null) && (scopeManager.resolverData.Resolver.ProjectAssembly.Namespaces != null)) {

							// Determine fully qualified type name
							StringBuilder fullyQualifiedNameSB = new StringBuilder();
							List<TypeDeclaration> nestingParents = null;
							IAstNode node = typeDecl.Parent;
							while (node != null) {
								switch (node.Id) {
									case DotNetAstNodeId.ClassDeclaration:
									case DotNetAstNodeId.StructureDeclaration:
									case DotNetAstNodeId.InterfaceDeclaration:
									case DotNetAstNodeId.EnumerationDeclaration:
									case DotNetAstNodeId.DelegateDeclaration:
										TypeDeclaration nestingTypeDeclaration = node as TypeDeclaration;
										if (nestingTypeDeclaration != null) {
											if (nestingParents == null) nestingParents = new List<TypeDeclaration>();
											// The walk goes upward from the declaration, so
											// inserting at the front leaves the outermost nesting
											// type first. The lookup below descends from the
											// namespace in that order.
											nestingParents.Insert(0, nestingTypeDeclaration);
										}
										break;
									case DotNetAstNodeId.NamespaceDeclaration:
										Ast.Implementation.NamespaceDeclaration namespaceDecl = node as Ast.Implementation.NamespaceDeclaration;
										if ((namespaceDecl != null) && (namespaceDecl.Name != null) && (namespaceDecl.Name.HasIdentifiers)) {

											// Go through each identifier in the name
											for (int index = namespaceDecl.Name.Identifiers.Count - 1; index >= 0; index--) {
												// A separator is added only between parts, so a type
												// in no namespace produces an empty name, which is
												// looked up as the root namespace.
												if (fullyQualifiedNameSB.Length > 0) fullyQualifiedNameSB.Insert(0, ".");
												fullyQualifiedNameSB.Insert(0, namespaceDecl.Name.Identifiers[index].Text);
											}
										}
										break;
									case DotNetAstNodeId.CompilationUnit:
										// The compilation unit ends the walk; continue skips the
										// Parent step below so that node stays null.
										node = null;
										continue;
								}

								node = node.Parent;
							}

							bool isCaseSensitive = scopeManager.resolverData.Resolver.IsCaseSensitive;
							INamespaceDefinition namespaceDef = scopeManager.resolverData.Resolver.ProjectAssembly.Namespaces[fullyQualifiedNameSB.ToString(), isCaseSensitive];

							if (namespaceDef != null) {
								ITypeDefinition typeDef = null;

								// Get any nesting type declaration(s)
								bool foundTypeDef = true;
								if (nestingParents != null) {
									foreach (TypeDeclaration nestingTypeDecl in nestingParents) {
										if (typeDef != null) {
											// Each level of nesting is looked up by its name with
											// the generic parameter count. If any level is
											// missing, the type stays unresolved instead of
											// falling back to the namespace.
											typeDef = typeDef.NestedTypes[nestingTypeDecl.GetAstSimpleNameWithGenericTypeParameterCount().Text, isCaseSensitive];
										}
										else {
											typeDef = namespaceDef.Types[nestingTypeDecl.GetAstSimpleNameWithGenericTypeParameterCount().Text, isCaseSensitive];
										}

										if (typeDef == null) {
											foundTypeDef = false;
											break;
										}
									}
								}

								// Get the type declaration
								if (foundTypeDef) {
									if (typeDef != null) {
										// The innermost declaration itself is looked up last,
										// inside the deepest nesting type or directly in the
										// namespace.
										resolvedTypeDefinition = typeDef.NestedTypes[ContainingAstTypeDeclaration.GetAstSimpleNameWithGenericTypeParameterCount().Text, isCaseSensitive];
									}
									else {
										resolvedTypeDefinition = namespaceDef.Types[ContainingAstTypeDeclaration.GetAstSimpleNameWithGenericTypeParameterCount().Text, isCaseSensitive];
									}
								}
							}
						}

						// The result is cached even when it is null, so a type declaration that
						// cannot be matched is not re-resolved on every call. The key is the same
						// declaration as typeDecl.
						scopeManager.resolverData.ResolvedTypeDeclarationCache[this.ContainingAstTypeDeclaration] = resolvedTypeDefinition;
					}
				}

				return resolvedTypeDefinition;
			}

			/// <summary>
			/// Gets whether the unresolved reference is in a static type member.
			/// </summary>
			/// <value>
			/// <c>true</c> if the unresolved reference is in a static type member; otherwise, <c>false</c>.
			/// </value>
			public bool IsInStaticTypeMember {
				get {
					if (containingTypeMemberDefinition != null) return containingTypeMemberDefinition.IsStatic;

					// Determine if the AST member declaration is static using modifiers
					TypeMemberDeclaration memberDeclaration = this.ContainingAstTypeMemberDeclaration;
					// Without a member definition, the static state comes from the modifiers of
					// the nearest member declaration, and is false if there is none.
					return (memberDeclaration != null) && ((memberDeclaration.Modifiers & Modifiers.Static) == Modifiers.Static);
				}
			}

		}

		/// <summary>
		/// Represents an <see cref="INamespaceDefinition"/> scoped item.
		/// </summary>
		public class NamespaceScopeItem : IScopeItem {

			/// <summary>
			/// Initializes a new instance of the <see cref="NamespaceScopeItem"/> class.
			/// </summary>
			/// <param name="definition">The object to wrap.</param>
			public NamespaceScopeItem(INamespaceDefinition definition) {

				// Validate
				if (definition == null) throw new ArgumentNullException("definition");

				this.Definition = definition;
			}

			/// <summary>
			/// Performs a post-processing of resolver results to create the final set.
			/// </summary>
			/// <param name="namespaceResult">The existing <see cref="INamespaceResolverResult"/> from a scope item, if any.</param>
			/// <returns>A collection of <see cref="IResolverResult"/> items.</returns>
			public IEnumerable<IResolverResult> CreateResolverResults(INamespaceResolverResult namespaceResult) {
				if (namespaceResult != null) {
					// Returning null here means the definition was merged into the existing result
					// and nothing new is added.
					namespaceResult.Definitions.Add(this.Definition);
					return null;
				}

				return new IResolverResult[] { new NamespaceResolverResult(this.Definition) };
			}

			/// <summary>
			/// Gets the <see cref="INamespaceDefinition"/> that this scoped item wraps.
			/// </summary>
			/// <value>
			/// The <see cref="INamespaceDefinition"/> that this scoped item wraps.
			/// </value>
			public INamespaceDefinition Definition {
				get;
				private set;
			}

			/// <summary>
			/// Gets the return type of a namespace scoped item.
			/// </summary>
			/// <param name="scopeManager">The <see cref="ResolverScopeManager"/> resolving the reference.</param>
			/// <returns>The return type of a namespace scoped item.</returns>
			public ITypeDefinition GetReturnType(ResolverScopeManager scopeManager) {
				return null;
			}

			/// <summary>
			/// Gets whether the type represents an instance.
			/// </summary>
			/// <value>
			/// <c>true</c> if the type represents an instance; otherwise, <c>false</c>  (e.g. a class type); otherwise, <c>null</c> (e.g. an interface description or namespace that may or may not be instantiated).
			/// </value>
			public bool? IsInstance {
				get { return false; }
			}

			/// <summary>
			/// Gets the kind of item wrapped in a scope item.
			/// </summary>
			/// <value>The kind of item wrapped in a scope item.</value>
			public ResolverResultKind Kind {
				get { return ResolverResultKind.Namespace; }
			}

			/// <summary>
			/// Returns a string that represents the current object.
			/// </summary>
			/// <returns>A string that represents the current object.</returns>
			public override string ToString() {
				return "NamespaceScopeItem[Definition=" + (this.Definition != null ? this.Definition.ToString() : "(null)") + "]";
			}

			/// <summary>
			/// Gets the object's name.
			/// </summary>
			/// <value>The object's name.</value>
			public string Name {
				get {
					if (Definition == null) return null;
					return Definition.Name;
				}
			}

			/// <summary>
			/// Gets the type of a type scoped item.
			/// </summary>
			/// <value>The type of a type scoped item.</value>
			public ITypeReference Type {
				get { return null; }
			}

		}

		/// <summary>
		/// Represents an <see cref="IParameterDefinition"/> scoped item.
		/// </summary>
		private class ParameterScopeItem : IScopeItem {

			/// <summary>
			/// Initializes a new instance of the <see cref="ParameterScopeItem"/> class.
			/// </summary>
			/// <param name="definition">The object to wrap.</param>
			public ParameterScopeItem(IParameterDefinition definition) {

				// Validate
				if (definition == null) throw new ArgumentNullException("definition");

				this.Definition = definition;
				this.IsInstance = true;
			}

			/// <summary>
			/// Performs a post-processing of resolver results to create the final set.
			/// </summary>
			/// <param name="namespaceResult">The existing <see cref="INamespaceResolverResult"/> from a scope item, if any.</param>
			/// <returns>A collection of <see cref="IResolverResult"/> items.</returns>
			public IEnumerable<IResolverResult> CreateResolverResults(INamespaceResolverResult namespaceResult) {
				return new IResolverResult[] { new ParameterResolverResult(this.Definition) };
			}

			/// <summary>
			/// Gets whether the type represents an instance.
			/// </summary>
			/// <value>
			/// <c>true</c> if the type represents an instance; otherwise, <c>false</c> (e.g. a class type); <c>null</c> (e.g. an interface description or namespace that may or may not be instantiated).
			/// </value>
			public bool? IsInstance {
				get;
				set;
			}

			/// <summary>
			/// Gets the <see cref="IParameterDefinition"/> that this scoped item wraps.
			/// </summary>
			/// <value>The <see cref="IParameterDefinition"/> that this scoped item wraps.</value>
			public IParameterDefinition Definition {
				get;
				private set;
			}

			/// <summary>
			/// Gets the return type of a variable scoped item.
			/// </summary>
			/// <param name="scopeManager">The <see cref="ResolverScopeManager"/> resolving the reference.</param>
			/// <returns>The return type of a variable scoped item.</returns>
			public ITypeDefinition GetReturnType(ResolverScopeManager scopeManager) {

				// Validate
				if (scopeManager == null) throw new ArgumentNullException("scopeManager");

				return scopeManager.resolverData.Resolver.ResolveToTypeDefinition(scopeManager, this.Definition.DeclaringMember, this.Definition.Type);
			}

			/// <summary>
			/// Gets the kind of item wrapped in a scope item.
			/// </summary>
			/// <value>The kind of item wrapped in a scope item.</value>
			public ResolverResultKind Kind {
				get { return ResolverResultKind.Parameter; }
			}

			/// <summary>
			/// Gets the object's name.
			/// </summary>
			/// <value>The object's name.</value>
			public string Name {
				get {
					if (this.Definition == null) return null;
					return this.Definition.Name;
				}
			}

			/// <summary>
			/// Gets the type of a type scoped item.
			/// </summary>
			/// <value>The type of a type scoped item.</value>
			public ITypeReference Type {
				get {
					if (this.Definition == null) return null;
					return this.Definition.Type;
				}
			}

		}

		/// <summary>
		/// Represents an<see cref="ITypeMemberDefinition"/> scoped item.
		/// </summary>
		public class TypeMemberScopeItem : IScopeItem {

			/// <summary>
			/// Initializes a new instance of the <see cref="TypeMemberScopeItem"/> class.
			/// </summary>
			/// <param name="members">The <see cref="ITypeMemberDefinition"/> collection that this item wraps.</param>
			public TypeMemberScopeItem(IList<ITypeMemberDefinition> members) {

				// Validate
				if (members == null) throw new ArgumentNullException("members");

				this.Members = members;
				this.IsInstance = true;
			}

			/// <summary>
			/// Gets the primary <see cref="ITypeMemberDefinition"/> that this type member scope item represents.
			/// </summary>
			/// <value>The primary <see cref="ITypeMemberDefinition"/> that this type member scope item represents.</value>
			public ITypeMemberDefinition BestMember {
				get { return Members.FirstOrDefault(); }
			}

			/// <summary>
			/// Performs a post-processing of resolver results to create the final set.
			/// </summary>
			/// <param name="namespaceResult">The existing <see cref="INamespaceResolverResult"/> from a scope item, if any.</param>
			/// <returns>A collection of <see cref="IResolverResult"/> items.</returns>
			public IEnumerable<IResolverResult> CreateResolverResults(INamespaceResolverResult namespaceResult) {
				// BestMember is the first member, so it is ordered first. OrderBy is stable, so
				// the other members keep their order.
				return this.Members.OrderBy((m) => (m == this.BestMember) ? 1 : 2).Select((m) => (IResolverResult)new TypeMemberResolverResult(m));
			}

			/// <summary>
			/// Gets the return type of a type member scoped item.
			/// </summary>
			/// <param name="scopeManager">The <see cref="ResolverScopeManager"/> resolving the reference.</param>
			/// <returns>The return type of a type member scoped item.</returns>
			public ITypeDefinition GetReturnType(ResolverScopeManager scopeManager) {

				// Validate
				if (scopeManager == null) throw new ArgumentNullException("scopeManager");

				if (this.BestMember != null) {
					ITypeDefinition returnType = null;
					if (this.BestMember != null && this.BestMember.DeclaringType != null) {
						returnType = scopeManager.resolverData.Resolver.ResolveToTypeDefinition(scopeManager, this.BestMember.DeclaringType, this.BestMember.ReturnType);
					}
					else {
						returnType = scopeManager.resolverData.Resolver.ResolveToTypeDefinition(scopeManager, scopeManager.GetContextTypeDefinition(), this.BestMember.ReturnType);
					}

					// A void return type means nothing can follow the member, so null is returned.
					if (!returnType.IsSystemVoid()) return returnType;
				}

				return null;
			}

			/// <summary>
			/// Gets whether the type represents an instance.
			/// </summary>
			/// <value>
			/// <c>true</c> if the type represents an instance; otherwise, <c>false</c> (e.g. a class type); <c>null</c> (e.g. an interface description or namespace that may or may not be instantiated).
			/// </value>
			public bool? IsInstance {
				get;
				set;
			}

			/// <summary>
			/// Gets whether the access is an invocation or member method group (e.g. <c>foo.Bar</c> versus <c>foo.Bar(...)</c>).
			/// </summary>
			/// <value>
			/// <c>true</c> if the access is an invocation; otherwise, <c>false</c> to represent a method group.
			/// </value>
			public bool IsInvocation {
				get;
				set;
			}

			/// <summary>
			/// Gets the kind of item wrapped in a scope item.
			/// </summary>
			/// <value>The kind of item wrapped in a scope item.</value>
			public ResolverResultKind Kind {
				get { return ResolverResultKind.TypeMember; }
			}

			/// <summary>
			/// Gets or sets the array of the <see cref="ITypeMemberDefinition"/> instance(s) that this type member scope item represents (e.g. methods often have overloads).
			/// </summary>
			/// <value>The array of the <see cref="ITypeMemberDefinition"/> instance(s) that this type member scope item represents.</value>
			public IList<ITypeMemberDefinition> Members {
				get;
				set;
			}

			/// <summary>
			/// Gets the object's name.
			/// </summary>
			/// <value>The object's name.</value>
			public string Name {
				get {
					ITypeMemberDefinition member = this.BestMember;
					if (member == null) return null;
					return member.Name;
				}
			}

			/// <summary>
			/// Gets the type of a type scoped item.
			/// </summary>
			/// <value>The type of a type scoped item.</value>
			public ITypeReference Type {
				get {
					ITypeMemberDefinition member = this.BestMember;
					if (member == null) return null;
					return member.ReturnType;
				}
			}
		}

		/// <summary>
		/// Represents an <see cref="ITypeDefinition"/> scoped item.
		/// </summary>
		private class TypeScopeItem : IScopeItem {

			/// <summary>
			/// Initializes a new instance of the <see cref="TypeScopeItem"/> class.
			/// </summary>
			/// <param name="type">The <see cref="ITypeDefinition"/> instance that this type scope item wraps.</param>
			/// <param name="isInstance">Whether the type scope item represents an instance.</param>
			public TypeScopeItem(ITypeDefinition type, bool isInstance) {

				// Validate
				if (type == null) throw new ArgumentNullException("type");

				this.Type = type;
				this.IsInstance = isInstance;
			}

			/// <summary>
			/// Gets the type of a type scoped item.
			/// </summary>
			/// <value>The type of a type scoped item.</value>
			ITypeReference IScopeItem.Type {
				get { return this.Type; }
			}

			/// <summary>
			/// Performs a post-processing of resolver results to create the final set.
			/// </summary>
			/// <param name="namespaceResult">The existing <see cref="INamespaceResolverResult"/> from a scope item, if any.</param>
			/// <returns>A collection of <see cref="IResolverResult"/> items.</returns>
			public IEnumerable<IResolverResult> CreateResolverResults(INamespaceResolverResult namespaceResult) {
				// An unknown instance state is reported as not an instance.
				return new IResolverResult[] { new TypeResolverResult(this.Type, (this.IsInstance == true)) };
			}

			/// <summary>
			/// Gets the return type of a type scoped item.
			/// </summary>
			/// <param name="scopeManager">The <see cref="ResolverScopeManager"/> resolving the reference.</param>
			/// <returns>The return type of a type scoped item.</returns>
			public ITypeDefinition GetReturnType(ResolverScopeManager scopeManager) {
				return this.Type;
			}

			/// <summary>
			/// Gets whether the type represents an instance.
			/// </summary>
			/// <value>
			/// <c>true</c> if the type represents an instance; otherwise, <c>false</c> (e.g. a class type); <c>null</c> (e.g. an interface description or namespace that may or may not be instantiated).
			/// </value>
			public bool? IsInstance {
				get;
				set;
			}

			/// <summary>
			/// Gets the kind of item wrapped in a scope item.
			/// </summary>
			/// <value>The kind of item wrapped in a scope item.</value>
			public ResolverResultKind Kind {
				get { return ResolverResultKind.Type; }
			}

			/// <summary>
			/// Returns a string that represents the current object.
			/// </summary>
			/// <returns>A string that represents the current object.</returns>
			public override string ToString() {
				return "TypeScopeItem[Type=" + (this.Type != null ? this.Type.ToString() : "(null)") + ", IsInstance=" + this.IsInstance + "]";
			}

			/// <summary>
			/// Gets the <see cref="ITypeDefinition"/> instance that this type scope item wraps.
			/// </summary>
			/// <value>The <see cref="ITypeDefinition"/> instance that this type scope item wraps.</value>
			public ITypeDefinition Type {
				get;
				set;
			}

			/// <summary>
			/// Gets the object's name.
			/// </summary>
			/// <value>The object's name.</value>
			public string Name {
				get {
					if (this.Type == null) return null;
					return this.Type.Name;
				}
			}
		}

		/// <summary>
		/// Represents an <see cref="IVariableDefinition"/> scoped item.
		/// </summary>
		private class VariableScopeItem : IScopeItem {

			/// <summary>
			/// Initializes a new instance of the <see cref="VariableScopeItem"/> class.
			/// </summary>
			/// <param name="definition">The object to wrap.</param>
			public VariableScopeItem(IVariableDefinition definition) {

				// Validate
				if (definition == null) throw new ArgumentNullException("definition");

				this.Definition = definition;
				this.IsInstance = true;
			}

			/// <summary>
			/// Performs a post-processing of resolver results to create the final set.
			/// </summary>
			/// <param name="namespaceResult">The existing <see cref="INamespaceResolverResult"/> from a scope item, if any.</param>
			/// <returns>A collection of <see cref="IResolverResult"/> items.</returns>
			public IEnumerable<IResolverResult> CreateResolverResults(INamespaceResolverResult namespaceResult) {
				return new IResolverResult[] { new VariableResolverResult(this.Definition) };
			}

			/// <summary>
			/// Gets the <see cref="IVariableDefinition"/> that this scoped item wraps.
			/// </summary>
			/// <value>The <see cref="IVariableDefinition"/> that this scoped item wraps.</value>
			public IVariableDefinition Definition {
				get;
				private set;
			}

			/// <summary>
			/// Gets the return type of a variable scoped item.
			/// </summary>
			/// <param name="scopeManager">The <see cref="ResolverScopeManager"/> resolving the reference.</param>
			/// <returns>The return type of a variable scoped item.</returns>
			public ITypeDefinition GetReturnType(ResolverScopeManager scopeManager) {

				// Validate
				if (scopeManager == null) throw new ArgumentNullException("scopeManager");

				return scopeManager.resolverData.Resolver.ResolveToTypeDefinition(scopeManager, this.Definition.DeclaringMember, this.Definition.Type);
			}

			/// <summary>
			/// Gets whether the type represents an instance.
			/// </summary>
			/// <value>
			/// <c>true</c> if the type represents an instance; otherwise, <c>false</c> (e.g. a class type); <c>null</c> (e.g. an interface description or namespace that may or may not be instantiated).
			/// </value>
			public bool? IsInstance {
				get;
				set;
			}

			/// <summary>
			/// Gets the kind of item wrapped in a scope item.
			/// </summary>
			/// <value>The kind of item wrapped in a scope item.</value>
			public ResolverResultKind Kind {
				get { return ResolverResultKind.Variable; }
			}

			/// <summary>
			/// Gets the object's name.
			/// </summary>
			/// <value>The object's name.</value>
			public string Name {
				get {
					if (Definition == null) return null;
					return Definition.Name;
				}
			}

			/// <summary>
			/// Gets the type of a type scoped item.
			/// </summary>
			/// <value>The type of a type scoped item.</value>
			public ITypeReference Type {
				get {
					if (Definition == null) return null;
					return Definition.Type;
				}
			}

		}

		private const string GlobalAlias = "global";

		private ScopeContext context;
		private FlagManager flags = new FlagManager();
		private ResolverData resolverData;

		private IScopeItem[] currentScopes;
		private IScopeItem[] pendingScopes;

		private int level;

		/// <summary>
		/// Initializes a new instance of the <see cref="ResolverScopeManager"/> class.
		/// </summary>
		/// <param name="resolverData">The <see cref="ResolverData"/>.</param>
		/// <param name="context">The <see cref="ScopeContext"/> for the <see cref="ResolverScopeManager"/> to evaluate itself against.</param>
		public ResolverScopeManager(ResolverData resolverData, ScopeContext context) : this() {
			if (resolverData == null) throw new ArgumentNullException("resolverData");
			if (context == null) throw new ArgumentNullException("context");

			this.resolverData = resolverData;
			this.context = context;

			// There is one scope slot per resolver assembly. Slot i always corresponds to
			// resolverData.Assemblies[i], which is why every loop indexes assemblies by the
			// currentScopes length.
			this.currentScopes = new IScopeItem[resolverData.Assemblies.Count];
			this.pendingScopes = new IScopeItem[this.currentScopes.Length];
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ResolverScopeManager"/> class.
		/// </summary>
		private ResolverScopeManager() {
		}

		/// <summary>
		/// Constructs a namespace definition based upon an existing type definition and <see cref="IQualifiedName"/> collection of type arguments.
		/// </summary>
		/// <param name="typeDef">An <see cref="ITypeDefinition"/> instance that may or may not be constructed with populated type arguments.</param>
		/// <param name="typeArgumentQualifiedNames">An <see cref="IList{T}"/> of <see cref="IQualifiedName"/> instances representing type arguments.</param>
		/// <returns>A constructed <see cref="ITypeDefinition"/> instance.</returns>
		internal ITypeDefinition ConstructTypeDefinition(ITypeDefinition typeDef, IList<IQualifiedName> typeArgumentQualifiedNames) {
			if ((typeDef != null) && (typeDef.IsGenericTypeDefinition)) {
				// The definition is constructed only when it is a generic definition and the
				// number of type arguments equals its type parameter count. Otherwise it is
				// returned unchanged.
				if ((typeArgumentQualifiedNames != null) && (typeDef.TypeParameters != null) && (typeDef.TypeParameters.Count == typeArgumentQualifiedNames.Count)) {

					// Create a type reference collection
					TypeReferenceCollection typeReferences = new TypeReferenceCollection();
					foreach (IQualifiedName typeArgumentQualifiedName in typeArgumentQualifiedNames) {

						// Create a type reference for the name
						ITypeReference typeReference = TypeReference.Create(typeArgumentQualifiedName);

						// Resolve the reference
						ITypeDefinition resolvedType = null;

						if ((context != null) && (context.ContainingTypeMemberDefinition != null)) {
							resolvedType = resolverData.Resolver.ResolveToTypeDefinition(this, context.ContainingTypeMemberDefinition, typeReference);
						}
						else {
							resolvedType = resolverData.Resolver.ResolveToTypeDefinition(this, this.GetContextTypeDefinition(), typeReference);
						}

						// An argument that cannot be resolved is kept as its unresolved reference,
						// so the construction still has one entry per parameter.
						typeReferences.Add(resolvedType ?? typeReference);
					}

					// Replace the type reference
					typeDef = new ConstructedTypeDefinition(typeDef, typeReferences, typeDef.DeclaringType, resolverData.Resolver.IsCaseSensitive);
				}
			}
			return typeDef;
		}

		/// <summary>
		/// Finds any nested type that matches a simple name.
		/// </summary>
		/// <param name="typeDef">The <see cref="ITypeDefinition"/> to search.</param>
		/// <param name="simpleName">
		/// The <see cref="ISimpleName"/> to search with (i.e. the object's simple name).
		/// </param>
		/// <returns>
		/// A <see cref="ITypeDefinition"/> that matches the name, if so; otherwise, <c>null</c>.
		/// </returns>
		private ITypeDefinition FindNestedType(ITypeDefinition typeDef, ISimpleName simpleName) {
			if (typeDef != null) {
				bool isCaseSensitive = resolverData.Resolver.IsCaseSensitive;

				// Search through nested for a matching type
				ITypeDefinition nestedTypeDef = typeDef.NestedTypes[simpleName.GetTypeName(), isCaseSensitive];
				// A nested type found on the type itself ends the search even when it is not
				// accessible, so a base type's nested type of the same name is not reached.
				if (nestedTypeDef != null) return (this.IsAccessible(typeDef, nestedTypeDef) ? nestedTypeDef : null);

				if (typeDef != null) {

					// Search inheritance hierarchy for a component that matches the simple name
					IEnumerable<ITypeDefinition> typeDefs = resolverData.Resolver.GetTypeDefinitionInheritanceHierarchy(this, this.GetContextTypeDefinition(), typeDef);
					if (typeDefs != null) {
						foreach (ITypeDefinition baseTypeDef in typeDefs) {
							nestedTypeDef = baseTypeDef.NestedTypes[simpleName.GetTypeName(), isCaseSensitive];
							if (nestedTypeDef != null) return (this.IsAccessible(typeDef, nestedTypeDef) ? nestedTypeDef : null);
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Gets an enumerable of accessible namespace simple names.
		/// </summary>
		/// <param name="namespaceDecl">The namespace declaration context.</param>
		/// <param name="includeImports">Whether to consider <c>using</c> or <c>Imports</c> statements.</param>
		/// <returns>An enumerable of accessible namespace simple names.</returns>
		private static IEnumerable<string> GetAccessibleNamespaceFullNames(INamespaceDeclaration namespaceDecl, bool includeImports) {
			// The set is seeded with the empty name so the root namespace is always searched.
			// Being a set, it lists a namespace reached both by nesting and by import only once.
			HashSet<string> result = new HashSet<string>(new string[] { String.Empty });

			while (namespaceDecl != null) {
				result.Add(namespaceDecl.FullName);

				// Check to see if imported namespaces can be resolved
				if (includeImports) {
					IList<IUsingDirective> usingDirectives = namespaceDecl.UsingDirectives;
					if (usingDirectives != null) {
	
						// Iterate through each using directive
						foreach (IUsingDirective usingDirective in usingDirectives) {
							if (usingDirective != null) {
								// Imported names are added for every enclosing namespace
								// declaration up to the root, not just the innermost one.
								result.Add(usingDirective.Name.GetNamespaceName());
							}
						}
					}
				}

				namespaceDecl = namespaceDecl.Parent;
			}

			return result;
		}

		/// <summary>
		/// Gets the namespace declaration from the current context, including support for the global namespace.
		/// </summary>
		/// <param name="contextTypeDef">The current context type definition.</param>
		/// <returns>The namespace declaration from the current context.</returns>
		private INamespaceDeclaration GetContextNamespaceDeclaration(ITypeDefinition contextTypeDef) {
			INamespaceDeclaration result = context.ContainingNamespaceDeclaration;
			if ((result == null) && (contextTypeDef != null)) {

				// Get root type declaring object
				while (contextTypeDef.DeclaringType != null) contextTypeDef = contextTypeDef.DeclaringType;

				result = (contextTypeDef != null ? contextTypeDef.NamespaceDeclaration : null);
			}
			return result;
		}

		/// <summary>
		/// Gets whether the specified <see cref="ITypeMemberDefinition"/> instance is an extension method applicable to the specified source <see cref="ITypeDefinition"/>.
		/// </summary>
		/// <param name="targetTypeDef">The target <see cref="ITypeDefinition"/> instance.</param>
		/// <param name="extensionMethodDef">The <see cref="ITypeMemberDefinition"/> instance representing an extension method.</param>
		/// <returns><c>true</c> if the specified <see cref="ITypeMemberDefinition"/> instance is an extension method applicable to the specified source <see cref="ITypeDefinition"/>; otherwise, <c>false</c>.</returns>
		private bool IsExtensionMethodApplicable(ITypeDefinition targetTypeDef, ITypeMemberDefinition extensionMethodDef) {
			if ((targetTypeDef != null) && (extensionMethodDef != null)) {

				// Get the parameters
				IParameterDefinitionCollection parameters = extensionMethodDef.Parameters;
				if ((parameters != null) && (parameters.Count > 0)) {
					IParameterDefinition extensionParameterDef = parameters[0];
					// Only a method whose first parameter is marked as the extension parameter
					// qualifies. The target must be that parameter's type or inherit from it.
					if ((extensionParameterDef != null) && (extensionParameterDef.IsExtension) && (extensionParameterDef.Type != null)) {
						ITypeDefinition extensionParameterTypeDef = resolverData.Resolver.ResolveToTypeDefinition(this, extensionMethodDef, extensionParameterDef.Type);
						if ((extensionParameterTypeDef != null) && (this.IsSameOrInherits(targetTypeDef, extensionParameterTypeDef))) return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Gets an enumerable of extension methods applicable to the specified source <see cref="ITypeDefinition"/>.
		/// </summary>
		/// <param name="typeDef">The source <see cref="ITypeDefinition"/>.</param>
		/// <param name="simpleName">
		/// The <see cref="ISimpleName"/> to search with (i.e. the object's simple name).
		/// </param>
		/// <param name="predicate">A predicate to filter results with.</param>
		/// <returns>
		/// An enumerable of extension methods applicable to the specified source <see cref="ITypeDefinition"/>.
		/// </returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private IList<ITypeMemberDefinition> GetExtensionMethods(ITypeDefinition typeDef, ISimpleName simpleName, Func<ITypeMemberDefinition, bool> predicate) {
			List<ITypeMemberDefinition> result = null;

			if (typeDef != null) {
				ITypeDefinition contextTypeDef = this.GetContextTypeDefinition();
				INamespaceDeclaration contextNamespaceDecl = this.GetContextNamespaceDeclaration(contextTypeDef);
				IEnumerable<string> namespaceFullNames = GetAccessibleNamespaceFullNames(contextNamespaceDecl, true);
				bool isCaseSensitive = resolverData.Resolver.IsCaseSensitive;

				// Search all assemblies
				IList<ResolverAssemblyData> assemblies = resolverData.Assemblies;
				for (int i = 0; i < currentScopes.Length; i++) {
					foreach (string namespaceFullName in namespaceFullNames) {

						INamespaceDefinition namespaceDef = assemblies[i].Assembly.Namespaces[namespaceFullName, isCaseSensitive];
						if (namespaceDef != null) {

							// Search for an extension method matching the simple name
							IEnumerable<ITypeMemberDefinition> members = (namespaceDef.ExtensionMethods != null ? namespaceDef.ExtensionMethods[simpleName.Text, isCaseSensitive] : null);
							if (members != null) {

								IEnumerable<ITypeMemberDefinition> results = (predicate == null ? members : members.Where(predicate));

								foreach (ITypeMemberDefinition member in results) {
									if (result == null) result = new List<ITypeMemberDefinition>();

									// Each extension method is wrapped with the receiver type it
									// was found for.
									ITypeMemberDefinition resultMember = new InvokedExtensionMethodDefinition(member, typeDef);

									// Handle generic methods
									if (simpleName.HasTypeArguments) {
										ITypeParameterCollection typeParameters = resultMember.TypeParameters;
										// A generic name whose type argument count differs from
										// the method's type parameters is skipped. The result list
										// may already exist and remain empty.
										if ((typeParameters == null) || (simpleName.TypeArguments.Count != typeParameters.Count)) continue;

										TypeReferenceCollection typeReferences = new TypeReferenceCollection();
										foreach (IQualifiedName typeArgument in simpleName.TypeArguments) {
											typeReferences.Add(TypeReference.Create(typeArgument));
										}
										// The type argument list is closed to changes before it is
										// handed to the constructed member.
										typeReferences.IsReadOnlyCore = true;

										resultMember = new ConstructedTypeMemberDefinition(resultMember, typeReferences, resultMember.DeclaringType, isCaseSensitive);
									}

									result.Add(resultMember);
								}
							}
						}
					}
				}

				if (result != null) {

					IEnumerable<ITypeDefinition> baseTypeDefs = resolverData.Resolver.GetTypeDefinitionInheritanceHierarchy(this, contextTypeDef, typeDef);
					// If no inheritance hierarchy can be built, no candidate can be checked for
					// applicability, so none are returned.
					if (baseTypeDefs == null) return null;

					// Remove any extension methods that aren't accessible or applicable to the most derived candidate type and "hide" any other overloads
					Dictionary<string, ITypeMemberDefinition> visitedMembers = new Dictionary<string, ITypeMemberDefinition>();
					// The loop runs backwards so that RemoveAt does not shift entries not yet
					// visited. Remove(visitedMember) only removes entries at higher indexes, so
					// index i stays valid.
					for (int i = result.Count - 1; i >= 0; i--) {

						// Remove anything that isn't accessible
						if (!this.IsAccessible(typeDef, result[i])) {
							result.RemoveAt(i);
						}
						else {

							// Remove anything that doesn't apply to any candidate
							bool isApplicable = false;
							foreach (ITypeDefinition baseTypeDef in baseTypeDefs) {
								if ((baseTypeDef != null) && (this.IsExtensionMethodApplicable(baseTypeDef, result[i]))) {
									isApplicable = true;
									break;
								}
							}

							if (!isApplicable) {
								result.RemoveAt(i);
							}
							else {

								// Candidates sharing a documentation key are treated as the same
								// signature, and only one survives. Because the walk is backwards,
								// the entry earlier in the list replaces the one found before it.
								string documentationKey = DocumentationProvider.GetDocumentationKey(result[i], false);
								// For case-insensitive languages the key is upper-cased, so
								// signatures differing only in letter case collapse into one
								// entry.
								if (!isCaseSensitive) documentationKey = documentationKey.ToUpperInvariant();

								ITypeMemberDefinition visitedMember;
								if (visitedMembers.TryGetValue(documentationKey, out visitedMember)) {
									result.Remove(visitedMember);
								}

								visitedMembers[documentationKey] = result[i];
							}
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Gets an enumerable of type member definitions that match a simple name.
		/// </summary>
		/// <param name="typeDef">The source <see cref="ITypeDefinition"/>.</param>
		/// <param name="isInstance">An optional T:System.Nullable`1 instance indicating whether the type member should be an instance (<c>true</c>), a static member (<c>false</c>), or either (<c>null</c>).</param>
		/// <param name="simpleName">
		/// An optional <see cref="ISimpleName"/> to search with (i.e. the object's simple name).
		/// </param>
		/// <param name="examineInheritedTypes">Whether to examine the <see cref="ITypeDefinition"/> declaring the <see cref="ITypeMemberDefinition"/> and inherited instances.</param>
		/// <param name="predicate">A predicate to filter results with.</param>
		/// <returns>
		/// An enumerable of type member definitions that match a simple name.
		/// </returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		[SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "ctor")]
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation.SimpleName.#ctor(System.String,QuaneniaSoftware.Text.Languages.DotNet.Reflection.IQualifiedName[])")]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private IList<ITypeMemberDefinition> GetTypeMembers(ITypeDefinition typeDef, bool? isInstance, ISimpleName simpleName, bool examineInheritedTypes, Func<ITypeMemberDefinition, bool> predicate) {
			List<ITypeMemberDefinition> result = null;

			if (typeDef != null) {
				IEnumerable<ITypeDefinition> typeDefs = (examineInheritedTypes ? resolverData.Resolver.GetTypeDefinitionInheritanceHierarchy(this, this.GetContextTypeDefinition(), typeDef) : new ITypeDefinition[] { typeDef });
				if (typeDefs == null) return null;

				if ((simpleName != null) && (!String.IsNullOrEmpty(resolverData.Resolver.InstanceConstructorName)) && (simpleName.Text == resolverData.Resolver.InstanceConstructorName) && (!simpleName.HasTypeArguments)) {
					ConstructorDeclaration ctorDecl = (this.context != null ? this.context.ContainingAstTypeMemberDeclaration as ConstructorDeclaration : null);
					if ((ctorDecl != null) && ((ctorDecl.Modifiers & Modifiers.Static) != Modifiers.Static)) {
						// Inside an instance constructor, the language's constructor keyword
						// refers to the constructors of the current type. It is mapped to ".ctor",
						// and inherited types are not searched.
						simpleName = new Reflection.Implementation.SimpleName(".ctor");
						examineInheritedTypes = false;
					}
				}

				if (predicate == null) {
					predicate = delegate(ITypeMemberDefinition m) {
						// Default properties are filtered out by default unless the language can
						// refer to them by name.
						return m.Kind != TypeMemberDefinitionKind.Property || m.IsDefault == false || resolverData.Resolver.CanResolveDefaultPropertyNames;
					};
				}

				bool isCaseSensitive = resolverData.Resolver.IsCaseSensitive;

				// Interface members are searched only when the starting type is itself an
				// interface or of unknown kind. For classes and structures, the implemented
				// interfaces in the hierarchy are skipped.
				bool includeInterfaces = ((typeDef.Kind == TypeDefinitionKind.Interface) || (typeDef.Kind == TypeDefinitionKind.Unknown));
				foreach (ITypeDefinition currTypeDef in typeDefs) {
					if (currTypeDef != null) {
						if ((includeInterfaces) || (currTypeDef.Kind != TypeDefinitionKind.Interface)) {

							// Search for members matching the simple name
							IEnumerable<ITypeMemberDefinition> members = currTypeDef.Members;
							if (members != null) {

								// With no name, all members of each type are kept. With a name,
								// only the members matching it are kept.
								if ((simpleName != null) && (!String.IsNullOrEmpty(simpleName.Text))) {
									members = currTypeDef.Members[simpleName.Text, isCaseSensitive];
								}

								// Ensure that null wasn't returned because the compiler wasn't initiated with a simple name
								if (members != null) {
									if (predicate != null) members = members.Where(predicate);

									if (result == null) result = new List<ITypeMemberDefinition>();

									foreach (ITypeMemberDefinition member in members) {
										if (member != null) {
											// When type arguments are given, only generic methods
											// whose type parameter count matches are kept, each
											// constructed with those arguments. Non-generic
											// members are dropped.
											if ((simpleName != null) && (simpleName.HasTypeArguments)) {
												if (member.IsGenericMethod) {
													ITypeParameterCollection typeParameters = member.TypeParameters;
													if ((typeParameters != null) && (simpleName.TypeArguments.Count == typeParameters.Count)) {
														TypeReferenceCollection typeReferences = new TypeReferenceCollection();
														foreach (IQualifiedName typeArgument in simpleName.TypeArguments) {
															typeReferences.Add(TypeReference.Create(typeArgument));
														}
														typeReferences.IsReadOnlyCore = true;

														result.Add(new ConstructedTypeMemberDefinition(member, typeReferences, member.DeclaringType, isCaseSensitive));
													}
												}
											}
											else {
												result.Add(member);
											}
										}
									}
								}
							}
						}
					}
				}

				// Remove any members that don't match the criteria and "hide" any other overloads
				if (result != null) {
					Dictionary<string, ITypeMemberDefinition> visitedMembers = new Dictionary<string, ITypeMemberDefinition>();
					// Same backwards, key-based hiding as for extension methods. Members from more
					// derived types precede base members in the list, so the derived one is kept.
					for (int i = result.Count - 1; i >= 0; i--) {

						// Ensure it is a proper instance/static match
						if ((isInstance.HasValue) && (result[i].IsStatic == isInstance.Value)) {
							result.RemoveAt(i);
						}

						// Ensure the member is accessible
						else if (!this.IsAccessible(typeDef, result[i])) {
							result.RemoveAt(i);
						}
						else {
							string documentationKey = DocumentationProvider.GetDocumentationKey(result[i], false);
							if (!isCaseSensitive) documentationKey = documentationKey.ToUpperInvariant();

							ITypeMemberDefinition visitedMember;
							if (visitedMembers.TryGetValue(documentationKey, out visitedMember)) {
								result.Remove(visitedMember);
							}

							visitedMembers[documentationKey] = result[i];
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Gets whether a source <see cref="ITypeDefinition"/> instance can access the specified target <see cref="ITypeDefinition"/> instance.
		/// </summary>
		/// <param name="sourceTypeDef">The candidate source <see cref="ITypeDefinition"/>.</param>
		/// <param name="typeDef">The target <see cref="ITypeDefinition"/>.</param>
		/// <returns><c>true</c> if the source instance can access the specified target instance; otherwise, <c>false</c>.</returns>
		private bool IsAccessible(ITypeDefinition sourceTypeDef, ITypeDefinition typeDef) {
			if (typeDef != null) {
				
				// If there is a declaring type, confirm it is also accessible
				if ((typeDef.DeclaringType != null) && (!this.IsAccessible(sourceTypeDef, typeDef.DeclaringType))) return false;

				switch (typeDef.Access) {
					case TypeAccess.Public:
						return true;
					case TypeAccess.Assembly:
					case TypeAccess.Family:
					case TypeAccess.FamilyOrAssembly:
						if ((typeDef.Access == TypeAccess.Assembly) || (typeDef.Access == TypeAccess.FamilyOrAssembly)) {

							// Make sure it's from the current assembly by comparing the assembly names
							IAssemblyName assembly = resolverData.Resolver.ProjectAssembly.GetAssemblyName();
							// Assembly access is granted by matching the project's assembly name.
							// FamilyOrAssembly falls through to the family check when this fails.
							if ((assembly != null) && (assembly.Equals(typeDef.AssemblyName))) return true;
						}

						if ((typeDef.Access == TypeAccess.Family) || (typeDef.Access == TypeAccess.FamilyOrAssembly)) {
							ITypeDefinition contextTypeDef = this.GetContextTypeDefinition();
							if (contextTypeDef != null) {

								// Search up the containing type definitions for inheritance
								while (contextTypeDef != null) {
									// Family access requires an enclosing context type that
									// derives from the declaring type, and the source must derive
									// from that context type. Outer declaring types are tried in
									// turn.
									if ((IsSameOrInherits(contextTypeDef, typeDef.DeclaringType)) && (IsSameOrInherits(sourceTypeDef, contextTypeDef))) return true;
									contextTypeDef = contextTypeDef.DeclaringType;
								}
							}
						}
						break;
					case TypeAccess.Private: {
						ITypeDefinition contextTypeDef = this.GetContextTypeDefinition();
						// Private access holds when the context type is the declaring type or is
						// nested within it.
						if ((contextTypeDef != null) && (IsSameOrDeclaredIn(contextTypeDef, typeDef.DeclaringType))) return true;
						break;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Gets whether a source <see cref="ITypeDefinition"/> instance can access the specified target <see cref="ITypeMemberDefinition"/> instance.
		/// </summary>
		/// <param name="sourceTypeDef">The candidate source <see cref="ITypeDefinition"/>.</param>
		/// <param name="memberDef">The target <see cref="ITypeMemberDefinition"/>.</param>
		/// <returns><c>true</c> if the source instance can access the specified target instance; otherwise, <c>false</c>.</returns>
		private bool IsAccessible(ITypeDefinition sourceTypeDef, ITypeMemberDefinition memberDef) {
			if (memberDef != null) {
				ITypeDefinition typeDef = memberDef.DeclaringType;

				// Make sure declaring type is accessible first
				if (!this.IsAccessible(sourceTypeDef, typeDef)) return false;

				switch (memberDef.Access) {
					case TypeMemberAccess.Public:
						return true;
					case TypeMemberAccess.Assembly:
					case TypeMemberAccess.Family:
					case TypeMemberAccess.FamilyOrAssembly:
						if ((memberDef.Access == TypeMemberAccess.Assembly) || (memberDef.Access == TypeMemberAccess.FamilyOrAssembly)) {

							// Make sure it's from the current assembly by comparing the assembly names
							IAssemblyName assembly = resolverData.Resolver.ProjectAssembly.GetAssemblyName();
							if ((assembly != null) && (assembly.Equals(typeDef.AssemblyName))) return true;
						}

						if ((memberDef.Access == TypeMemberAccess.Family) || (memberDef.Access == TypeMemberAccess.FamilyOrAssembly)) {
							ITypeDefinition contextTypeDef = this.GetContextTypeDefinition();
							if (contextTypeDef != null) {

								// Search up the containing type definitions for inheritance
								while (contextTypeDef != null) {
									if ((IsSameOrInherits(contextTypeDef, typeDef)) && (IsSameOrInherits(sourceTypeDef, contextTypeDef))) return true;
									contextTypeDef = contextTypeDef.DeclaringType;
								}
							}
						}
						break;
					case TypeMemberAccess.Private: {
						ITypeDefinition contextTypeDef = this.GetContextTypeDefinition();
						if ((contextTypeDef != null) && (IsSameOrDeclaredIn(contextTypeDef, typeDef))) return true;
						break;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Gets whether a source <see cref="ITypeDefinition"/> instance is the same as or declared within the specified target <see cref="ITypeDefinition"/> instance.
		/// </summary>
		/// <param name="sourceTypeDef">The candidate source <see cref="ITypeDefinition"/>.</param>
		/// <param name="targetTypeDef">The target <see cref="ITypeDefinition"/>.</param>
		/// <returns><c>true</c> if the specified source <see cref="ITypeDefinition"/> instance is the same as or declared within the specified target instance; otherwise, <c>false</c>.</returns>
		private bool IsSameOrDeclaredIn(ITypeDefinition sourceTypeDef, ITypeDefinition targetTypeDef) {

			// Handle lazy types
			WrappedTypeDefinitionBase wrappedTargetTypeDef = targetTypeDef as WrappedTypeDefinitionBase;
			// Each wrapping layer of a lazy type is tested against the source and its declaring
			// types, and then the unwrapped type is tried. The source is restored before each
			// pass.
			while (wrappedTargetTypeDef != null) {

				ITypeDefinition cachedSourceTypeDef = sourceTypeDef;

				while (sourceTypeDef != null) {
					if (this.IsSame(sourceTypeDef, targetTypeDef) == ResolverTypeDefinitionEquality.Same) return true;
					sourceTypeDef = sourceTypeDef.DeclaringType;
				}

				targetTypeDef = wrappedTargetTypeDef.WrappedTypeDefinition;
				wrappedTargetTypeDef = targetTypeDef as WrappedTypeDefinitionBase;
				sourceTypeDef = cachedSourceTypeDef;
			}

			while (sourceTypeDef != null) {
				if (this.IsSame(sourceTypeDef, targetTypeDef) == ResolverTypeDefinitionEquality.Same) return true;
				sourceTypeDef = sourceTypeDef.DeclaringType;
			}

			return false;
		}


		/// <summary>
		/// Gets or sets whether a simple name in the root scope can ignore using directives.
		/// </summary>
		/// <value>
		/// <c>true</c> if a simple name in the root scope can ignore using directives; otherwise, <c>false</c>.
		/// </value>
		public bool CanUnrootedSimpleNameIgnoreUsings {
			get { return flags.GetFlag(Flags.CanUnrootedSimpleNameIgnoreUsings); }
			set { flags.SetFlag(Flags.CanUnrootedSimpleNameIgnoreUsings, value); }
		}

		/// <summary>
		/// Clones this scope manager.
		/// </summary>
		/// <returns>A cloned instance.</returns>
		public ResolverScopeManager Clone() {
			// Every clone is one level deeper. Only the top-level manager (level 0) lets a name
			// that matches its own type name expose both static and instance members.
			return new ResolverScopeManager(resolverData, (context != null ? context.Clone() : new ScopeContext((IAstNode)null))) { level = this.level + 1 };
		}

		/// <summary>
		/// Clones this scope manager with a different AST node context.
		/// </summary>
		/// <param name="containingAstNode">The AST node context the resolved scope manager will evaluate itself against.</param>
		/// <returns>A cloned instance with a different context.</returns>
		public ResolverScopeManager Clone(IAstNode containingAstNode) {
			return new ResolverScopeManager(resolverData, new ScopeContext(containingAstNode)) { level = this.level + 1 };
		}

		/// <summary>
		/// Clones this scope manager with a different type member definition context.
		/// </summary>
		/// <param name="containingTypeMemberDefinition">The type member definition context the resolved scope manager will evaluate itself against.</param>
		/// <returns>A cloned instance with a different context.</returns>
		public ResolverScopeManager Clone(ITypeMemberDefinition containingTypeMemberDefinition) {
			return new ResolverScopeManager(resolverData, new ScopeContext(containingTypeMemberDefinition)) { level = this.level + 1 };
		}

		/// <summary>
		/// Clones this scope manager with a different type definition context.
		/// </summary>
		/// <param name="containingTypeDefinition">The type definition context the resolved scope manager will evaluate itself against.</param>
		/// <returns>A cloned instance with a different context.</returns>
		public ResolverScopeManager Clone(ITypeDefinition containingTypeDefinition) {
			return new ResolverScopeManager(resolverData, new ScopeContext(containingTypeDefinition)) { level = this.level + 1 };
		}

		/// <summary>
		/// Clones this scope manager with a different namespace declaration context.
		/// </summary>
		/// <param name="containingNamespaceDeclaration">The namespace declaration context the resolved scope manager will evaluate itself against.</param>
		/// <returns>A cloned instance with a different context.</returns>
		public ResolverScopeManager Clone(INamespaceDeclaration containingNamespaceDeclaration) {
			return new ResolverScopeManager(resolverData, new ScopeContext(containingNamespaceDeclaration)) { level = this.level + 1 };
		}

		/// <summary>
		/// Gets or sets the <see cref="ScopeContext"/>.
		/// </summary>
		/// <value>The <see cref="ScopeContext"/>.</value>
		public ScopeContext Context {
			get { return context; }
			set { context = value; }
		}

		/// <summary>
		/// Copies the results from the specified scope manager.
		/// </summary>
		/// <param name="scopeManager">The scope manager to copy results from.</param>
		public void CopyResultsFrom(ResolverScopeManager scopeManager) {
			if (scopeManager != null) {
				// This shares the other manager's array instance rather than copying its items.
				// pendingScopes stays this manager's own array, so a later swap here hands the
				// shared array to the pending side.
				currentScopes = scopeManager.currentScopes;
				this.IsRooted = scopeManager.IsRooted;
			}
		}

		/// <summary>
		/// Creates a result set that can include multiple result kinds.
		/// </summary>
		/// <returns>A result set that can include multiple result kinds.</returns>
		public IResolverResultSet CreateResultSet() {
			ResolverResultSet result = new ResolverResultSet();

			// Handle scopes
			INamespaceResolverResult namespaceResult = null;
			for (int i = 0; i < this.currentScopes.Length; i++) {
				if (currentScopes[i] != null) {
					IEnumerable<IResolverResult> resolverResults = currentScopes[i].CreateResolverResults(namespaceResult);
					if (resolverResults != null) {
						foreach (IResolverResult resolverResult in resolverResults) {
							if (resolverResult != null) {
								// The first namespace result found is handed to later slots, which
								// merge their namespace definitions into it instead of adding new
								// results.
								if (namespaceResult == null) namespaceResult = resolverResult as INamespaceResolverResult;
								result.Results.Add(resolverResult);
							}
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Creates a result set that can include multiple result kinds.
		/// </summary>
		/// <param name="contextLocation">The text location context.</param>
		/// <returns>A result set that can include multiple result kinds.</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		public IResolverResultSet CreateResultSetForContextMembers(IDotNetContextLocation contextLocation) {
			ResolverResultSet result = new ResolverResultSet();

			ITypeDefinition contextTypeDef = this.GetContextTypeDefinition();
			INamespaceDeclaration contextNamespaceDecl = this.GetContextNamespaceDeclaration(contextTypeDef);
			IEnumerable<string> namespaceFullNames = GetAccessibleNamespaceFullNames(contextNamespaceDecl, resolverData.Resolver.CanResolveImportedChildNamespaces);

			// Names still left here were not found as a namespace in any assembly. When the
			// language allows importing types, they are tried as types below, and their static
			// members are offered.
			HashSet<string> unusedImportedChildNamespaceNames = new HashSet<string>(namespaceFullNames);
			Dictionary<string, NamespaceResolverResult> namespaces = new Dictionary<string, NamespaceResolverResult>();

			bool isCaseSensitive = resolverData.Resolver.IsCaseSensitive;

			// Search all assemblies
			IList<ResolverAssemblyData> assemblies = resolverData.Assemblies;
			for (int i = 0; i < currentScopes.Length; i++) {
				foreach (string namespaceFullName in namespaceFullNames) {

					INamespaceDefinition namespaceDef = assemblies[i].Assembly.Namespaces[namespaceFullName, isCaseSensitive];
					if (namespaceDef != null) {
						unusedImportedChildNamespaceNames.Remove(namespaceFullName);

						// Add child namespaces
						IList<INamespaceDefinition> children = namespaceDef.Children;
						if ((children != null) && (children.Count > 0)) {

							// If it's a dynamic assembly, make a copy of the collection since accessing any item within could cause additional children to get added that would screw up the enumeration
							if (assemblies[i].Assembly is IProjectAssembly) children = children.ToArray();

							// Go through each child namespace and add it and its definitions, unless it already has a result
							foreach (INamespaceDefinition child in children) {
								if (child != null) {
									string key = child.Name;
									if ((key != null) && (!isCaseSensitive)) key = key.ToUpperInvariant();

									NamespaceResolverResult namespaceResult;
									// Child namespaces of the same name from different assemblies
									// are merged into one result. The key is upper-cased for
									// case-insensitive languages so they merge regardless of case.
									if (namespaces.TryGetValue(key, out namespaceResult)) {
										namespaceResult.Definitions.Add(child);
									}
									else {
										namespaceResult = new NamespaceResolverResult(child);

										namespaces[key] = namespaceResult;
										result.Results.Add(namespaceResult);
									}
								}
							}
						}
					}
				}
			}

			// Handle using directives
			if (resolverData.Resolver.CanResolveImportedTypes) {
				foreach (string unusedImportedChildNamespaceName in unusedImportedChildNamespaceNames) {
					ITypeReference typeReference = TypeReference.Create(new Ast.Implementation.QualifiedName(unusedImportedChildNamespaceName));
					ITypeDefinition typeDef = resolverData.Resolver.ResolveToTypeDefinition(this, (ITypeDefinition)null, typeReference);
					if (typeDef != null) {
						IEnumerable<ITypeMemberDefinition> members = typeDef.Members;
						if (members != null) {
							foreach (ITypeMemberDefinition member in members) {
								// Members from imported types are offered only when there is a
								// context type to check access against.
								if ((member != null) && (!member.IsHidden) && (member.IsStatic) && (contextTypeDef != null) && (this.IsAccessible(contextTypeDef, member))) {
									result.Results.Add(new TypeMemberResolverResult(member));
								}
							}
						}
					}
				}
			}

			// Handle aliased using directives
			for (INamespaceDeclaration currNamespaceDecl = contextNamespaceDecl; currNamespaceDecl != null; currNamespaceDecl = currNamespaceDecl.Parent) {
				IList<IAliasedUsingDirective> aliasedUsingDirectives = currNamespaceDecl.AliasedUsingDirectives;
				if (aliasedUsingDirectives != null) {
					foreach (IAliasedUsingDirective aliasedUsingDirective in aliasedUsingDirectives) {
						if ((aliasedUsingDirective != null) && (!String.IsNullOrEmpty(aliasedUsingDirective.Alias))) {
							// The alias target is resolved from the enclosing namespace's context
							// rather than the one declaring the alias.
							ResolverScopeManager currScopeManager = this.Clone(currNamespaceDecl.Parent);
							bool resolved = resolverData.Resolver.ResolveQualifiedName(currScopeManager, aliasedUsingDirective.Name);
							if (resolved) {
								IResolverResultSet currResults = currScopeManager.CreateResultSet();

								if ((currResults != null) && (currResults.Results != null)) {
									foreach (IResolverResult currResult in currResults.Results) {
										INamespaceResolverResult currNamespaceResult = currResult as INamespaceResolverResult;
										if (currNamespaceResult != null) {
											result.Results.Add(new AliasedNamespaceResolverResult(aliasedUsingDirective.Alias, currNamespaceResult));
										}
										else {
											ITypeResolverResult currTypeResult = currResult as ITypeResolverResult;
											if (currTypeResult != null) {
												result.Results.Add(new AliasedTypeResolverResult(aliasedUsingDirective.Alias, currTypeResult));
											}
										}
									}
								}
							}
						}
					}
				}
			}

			// Get the accessible namespaces again, but without using namespace statements
			if (!resolverData.Resolver.CanResolveImportedChildNamespaces) {
				// When imported child namespaces were not wanted above, the names are rebuilt with
				// imports so that imported types and modules are still listed.
				namespaceFullNames = GetAccessibleNamespaceFullNames(contextNamespaceDecl, true);
			}

			// Search all assemblies for namespaces from children
			for (int i = 0; i < currentScopes.Length; i++) {
				foreach (string namespaceFullName in namespaceFullNames) {

					INamespaceDefinition namespaceDef = assemblies[i].Assembly.Namespaces[namespaceFullName, isCaseSensitive];
					if (namespaceDef != null) {

						// Add child types
						IList<ITypeDefinition> types = namespaceDef.Types;
						if ((types != null) && (types.Count > 0)) {

							// If it's a dynamic assembly, make a copy of the collection since accessing any item within could cause additional children to get added that would screw up the enumeration
							if (assemblies[i].Assembly is IProjectAssembly) types = types.ToArray();

							foreach (ITypeDefinition typeDef in types) {
								// A null source is passed for top-level types, so only their own
								// access level decides.
								if ((typeDef != null) && (!typeDef.IsHidden) && (this.IsAccessible(null, typeDef))) {
									result.Results.Add(new TypeResolverResult(typeDef, false));
								}
							}
						}

						// Add potential extension methods
						if (resolverData.Resolver.CanResolveStandardModules) {
							IList<ITypeDefinition> standardModules = namespaceDef.StandardModules;
							if ((standardModules != null) && (standardModules.Count > 0)) {

								// If it's a dynamic assembly, make a copy of the collection since accessing any item within could cause additional children to get added that would screw up the enumeration
								if (assemblies[i].Assembly is IProjectAssembly) standardModules = standardModules.ToArray();

								foreach (ITypeDefinition standardModule in standardModules) {
									if (standardModule != null) {
										ITypeMemberDefinitionCollection members = standardModule.Members;
										if (members != null) {
											foreach (ITypeMemberDefinition member in members) {
												if ((member != null) && (!member.IsHidden) && (contextTypeDef != null) && (this.IsAccessible(contextTypeDef, member))) {
													result.Results.Add(new TypeMemberResolverResult(member));
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}

			// Handle nested types
			int typeIndex = result.Results.Count;
			if (contextTypeDef != null) {
				// With no context, this is false, so only static members are listed.
				bool isInInstanceMember = ((context != null) && (context.IsInStaticTypeMember == false));

				for (ITypeDefinition currContextTypeDef = contextTypeDef; currContextTypeDef != null; currContextTypeDef = currContextTypeDef.DeclaringType) {

					// The hierarchy is taken for each enclosing type in turn, so members of outer
					// types are listed as well as those of the innermost type.
					IEnumerable<ITypeDefinition> baseTypeDefs = resolverData.Resolver.GetTypeDefinitionInheritanceHierarchy(this, contextTypeDef, currContextTypeDef);
					if (baseTypeDefs != null) {
						Dictionary<string, ITypeDefinition> visitedNestedTypes = new Dictionary<string, ITypeDefinition>();
						Dictionary<string, ITypeMemberDefinition> visitedMembers = new Dictionary<string, ITypeMemberDefinition>();

						bool includeInterfaces = ((currContextTypeDef.Kind == TypeDefinitionKind.Interface) || (currContextTypeDef.Kind == TypeDefinitionKind.Unknown));
						foreach (ITypeDefinition baseTypeDef in baseTypeDefs) {
							if (baseTypeDef != null) {
								if ((includeInterfaces) || (baseTypeDef.Kind != TypeDefinitionKind.Interface)) {

									// Add nested type
									ITypeDefinitionCollection nestedTypes = baseTypeDef.NestedTypes;
									if (nestedTypes != null) {
										foreach (ITypeDefinition nestedTypeDef in nestedTypes) {
											if ((nestedTypeDef != null) && (!nestedTypeDef.IsHidden) && (this.IsAccessible(currContextTypeDef, nestedTypeDef))) {
												string nestedTypeDefName = nestedTypeDef.Name;
												// The first nested type of a given name wins. Types
												// are visited from the most derived type outward, so
												// base types cannot replace derived ones.
												if ((nestedTypeDefName != null) && (!visitedNestedTypes.ContainsKey(nestedTypeDefName))) {
													visitedNestedTypes[nestedTypeDefName] = nestedTypeDef;
												}
											}
										}
									}

									// Add the member to the result set if it's accessible and static (within a static context) or instance (within an instance context)
									ITypeMemberDefinitionCollection members = baseTypeDef.Members;
									if (members != null) {
										foreach (ITypeMemberDefinition member in members) {
											if (member != null) {
												if ((isInInstanceMember) || (member.IsStatic)) {
													if (this.IsAccessible(currContextTypeDef, member)) {
														string documentationKey = DocumentationProvider.GetDocumentationKey(member, false);
														if (!isCaseSensitive) documentationKey = documentationKey.ToUpperInvariant();

														if ((documentationKey != null) && (!visitedMembers.ContainsKey(documentationKey))) {
															// A hidden member still occupies its key, stored as
															// null. This stops a base member with the same
															// signature from being listed, while the hidden
															// member itself is skipped when results are built.
															visitedMembers[documentationKey] = (member.IsHidden ? null : member);
														}
													}
												}
											}
										}
									}
								}
							}
						}

						foreach (ITypeDefinition nestedTypeDef in visitedNestedTypes.Values) {
							result.Results.Insert(typeIndex, new TypeResolverResult(nestedTypeDef, false));
						}

						foreach (ITypeMemberDefinition memberDef in visitedMembers.Values) {
							if (memberDef != null) result.Results.Insert(typeIndex, new TypeMemberResolverResult(memberDef));
						}

						if (currContextTypeDef.IsGenericTypeDefinition) {
							ITypeParameterCollection typeParameters = currContextTypeDef.TypeParameters;
							if (typeParameters != null) {
								foreach (ITypeParameter typeParameter in typeParameters) {
									result.Results.Insert(typeIndex, new TypeResolverResult(typeParameter, false));
								}
							}
						}
					}

					// The primary type will be followed by the declaring types
				}
			}

			// Locals, parameters and other items from the syntax tree are added by the resolver
			// after the type-based entries.
			resolverData.Resolver.CollectDefinitionsFromAstContext(this, result);

			if (contextLocation != null) {
				// The filter runs backwards so that removals do not shift the entries still to be
				// tested.
				for (int i = result.Results.Count - 1; i >= 0; i--) {
					if (!contextLocation.IsAllowed(result.Results[i])) result.Results.RemoveAt(i);
				}
			}

			return result;
		}

		/// <summary>
		/// Creates a result set that can include multiple result kinds.
		/// </summary>
		/// <param name="contextLocation">The text location context.</param>
		/// <returns>A result set that can include multiple result kinds.</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		public IResolverResultSet CreateResultSetForScopeMembers(IDotNetContextLocation contextLocation) {
			ResolverResultSet result = new ResolverResultSet();

			IResolverResultSet resultSet = this.CreateResultSet();
			if (resultSet != null) {
				// Only the first result decides what to list. If the scope held several results,
				// the rest are ignored here.
				IResolverResult resolverResult = resultSet.Results.FirstOrDefault();
				if (resolverResult != null) {
					bool isCaseSensitive = resolverData.Resolver.IsCaseSensitive;

					INamespaceResolverResult namespaceResult = resolverResult as INamespaceResolverResult;
					if (namespaceResult != null) {

						Dictionary<string, NamespaceResolverResult> namespaces = new Dictionary<string, NamespaceResolverResult>();

						// Iterate through each definition
						foreach (INamespaceDefinition namespaceDef in namespaceResult.Definitions) {
							if (namespaceDef != null) {

								// Add child namespaces
								INamespaceDefinitionCollection children = namespaceDef.Children;
								if (children != null) {
									foreach (INamespaceDefinition child in children) {
										if (child != null) {
											string key = child.Name;
											if ((key != null) && (!isCaseSensitive)) key = key.ToUpperInvariant();

											NamespaceResolverResult namespaceResult2;
											if (namespaces.TryGetValue(key, out namespaceResult2)) {
												namespaceResult2.Definitions.Add(child);
											}
											else {
												namespaceResult2 = new NamespaceResolverResult(child);

												namespaces[key] = namespaceResult2;
												result.Results.Add(namespaceResult2);
											}
										}
									}
								}

								// Add types
								ITypeDefinitionCollection types = namespaceDef.Types;
								if (types != null) {
									foreach (ITypeDefinition type in types) {
										if ((type != null) && (!type.IsHidden) && (this.IsAccessible(null, type))) {
											result.Results.Add(new TypeResolverResult(type, false));
										}
									}
								}
							}
						}
					}
					else {

						ITypeDefinition contextTypeDef = this.GetContextTypeDefinition();

						// See if the result is a type or typed item that we can evaluate for extension members
						ITypeDefinition typeDef = resolverResult.Type as ITypeDefinition;
						if ((typeDef == null) && (resolverResult.Type != null)) {

							// Consider special cases
							ITypeMemberResolverResult memberResult = (resolverResult.Kind == ResolverResultKind.TypeMember ? resolverResult as ITypeMemberResolverResult : null);

							bool resolveFromContainingTypeDefOfMember = ((memberResult != null) && (memberResult.Member != null) && (memberResult.Member.DeclaringType != null));
							if (resolveFromContainingTypeDefOfMember) {
								ConstructedTypeMemberDefinition constructedTypeMemberDef = memberResult.Member as ConstructedTypeMemberDefinition;
								// When a constructed member's original return type is a type
								// parameter, that type must be resolved in the current context.
								// The generic declaring type would only yield the open parameter.
								if ((constructedTypeMemberDef != null) && (constructedTypeMemberDef.WrappedTypeMemberDefinition != null) && (constructedTypeMemberDef.WrappedTypeMemberDefinition.ReturnType != null) && (constructedTypeMemberDef.WrappedTypeMemberDefinition.ReturnType.IsTypeParameter)) {
									resolveFromContainingTypeDefOfMember = false;
								}
							}

							if (resolveFromContainingTypeDefOfMember) {
								typeDef = resolverData.Resolver.ResolveToTypeDefinition(this, memberResult.Member.DeclaringType, resolverResult.Type);
							}
							else {
								typeDef = resolverData.Resolver.ResolveToTypeDefinition(this, contextTypeDef, resolverResult.Type);
							}
						}

						if (typeDef.IsSystemVoid()) typeDef = null;

						if (typeDef != null) {
							// True when the result names a type rather than an instance. Nested
							// types are listed only in that case or for a level-0 self-named
							// result.
							bool onlyIncludeInstanceMembers = ((!resolverResult.TypeIsInstance) && (resolverResult is ITypeResolverResult));
							// At the top level, a name identical to its type's name may be either
							// the type or a value of it, so both static and instance members are
							// listed.
							bool includePrivateMembers = ((this.level == 0) && (resolverResult.IsIdenticalSimpleNameAndTypeName(resolverData)));

							// Iterate through type methods
							IEnumerable<ITypeDefinition> typeDefs = resolverData.Resolver.GetTypeDefinitionInheritanceHierarchy(this, contextTypeDef, typeDef);
							if (typeDefs != null) {

								Dictionary<string, ITypeDefinition> visitedNestedTypes = new Dictionary<string, ITypeDefinition>();
								Dictionary<string, ITypeMemberDefinition> visitedMembers = new Dictionary<string, ITypeMemberDefinition>();

								IList<ResolverAssemblyData> assemblies = resolverData.Assemblies;
								INamespaceDeclaration contextNamespaceDecl = this.GetContextNamespaceDeclaration(contextTypeDef);
								IEnumerable<string> namespaceFullNames = GetAccessibleNamespaceFullNames(contextNamespaceDecl, true);

								// Arrays are never searched through their interfaces, even when
								// the element kind is unknown.
								bool includeInterfaces = ((typeDef.IsArray == false) && ((typeDef.Kind == TypeDefinitionKind.Interface) || (typeDef.Kind == TypeDefinitionKind.Unknown)));
								foreach (ITypeDefinition baseTypeDef in typeDefs) {
									if (baseTypeDef != null) {
										if ((includeInterfaces) || (baseTypeDef.Kind != TypeDefinitionKind.Interface)) {

											// Add nested types
											if ((includePrivateMembers) || (onlyIncludeInstanceMembers)) {
												ITypeDefinitionCollection nestedTypes = baseTypeDef.NestedTypes;
												if (nestedTypes != null) {
													foreach (ITypeDefinition nestedTypeDef in nestedTypes) {
														if ((nestedTypeDef != null) && (!nestedTypeDef.IsHidden) && (this.IsAccessible(typeDef, nestedTypeDef))) {
															string nestedTypeDefName = nestedTypeDef.Name;
															if ((nestedTypeDefName != null) && (!visitedNestedTypes.ContainsKey(nestedTypeDefName))) {
																visitedNestedTypes[nestedTypeDefName] = nestedTypeDef;
															}
														}
													}
												}
											}
											
											// Add members
											ITypeMemberDefinitionCollection members = baseTypeDef.Members;
											if (members != null) {
												foreach (ITypeMemberDefinition member in members) {
													if (member != null) {
														// Outside the self-named case, static members are
														// listed for type results and instance members for
														// instance results, never both.
														if ((includePrivateMembers) || (member.IsStatic == (!resolverResult.TypeIsInstance))) {
															if (this.IsAccessible(typeDef, member)) {
																if (((!member.IsDefault) || (member.Kind != TypeMemberDefinitionKind.Property)) || (resolverData.Resolver.CanResolveDefaultPropertyNames)) {
																	string documentationKey = DocumentationProvider.GetDocumentationKey(member, false);
																	if (!isCaseSensitive) documentationKey = documentationKey.ToUpperInvariant();

																	if ((documentationKey != null) && (!visitedMembers.ContainsKey(documentationKey))) {
																		visitedMembers[documentationKey] = (member.IsHidden ? null : member);
																	}
																}
															}
														}
													}
												}
											}

											// Add extension members (if the type is an instance or not known instance/static)
											if ((includePrivateMembers) || (resolverResult.TypeIsInstance)) {
												for (int i = 0; i < currentScopes.Length; i++) {
													foreach (string namespaceFullName in namespaceFullNames) {

														INamespaceDefinition namespaceDef = assemblies[i].Assembly.Namespaces[namespaceFullName, isCaseSensitive];
														if (namespaceDef != null) {
															IEnumerable<ITypeMemberDefinition> extensionMembers = namespaceDef.ExtensionMethods;
															if (extensionMembers != null) {
																foreach (ITypeMemberDefinition extensionMember in extensionMembers) {
																	// Applicability is checked per base type, so an
																	// extension defined on a base class or interface is
																	// offered for derived types too.
																	if ((extensionMember != null) && (!extensionMember.IsHidden) && (this.IsAccessible(typeDef, extensionMember)) && (this.IsExtensionMethodApplicable(baseTypeDef, extensionMember))) {

																		string documentationKey = DocumentationProvider.GetDocumentationKey(extensionMember, false);
																		if (!isCaseSensitive) documentationKey = documentationKey.ToUpperInvariant();

																		if ((documentationKey != null) && (!visitedMembers.ContainsKey(documentationKey))) {
																			visitedMembers[documentationKey] = (extensionMember.IsHidden ? null : extensionMember);
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}

								foreach (ITypeDefinition nestedTypeDef in visitedNestedTypes.Values) {
									result.Results.Add(new TypeResolverResult(nestedTypeDef, false));
								}

								foreach (ITypeMemberDefinition memberDef in visitedMembers.Values) {
									if (memberDef != null) result.Results.Add(new TypeMemberResolverResult(memberDef));
								}
							}
						}
					}
				}
			}

			if (contextLocation != null) {
				for (int i = result.Results.Count - 1; i >= 0; i--) {
					if (!contextLocation.IsAllowed(result.Results[i])) result.Results.RemoveAt(i);
				}
			}

			return result;
		}

		/// <summary>
		/// Ensures the current scope items are for member invocations.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the current scope items are for member invocations; otherwise, <c>false</c> if no type member could be resolved.
		/// </returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public bool EnsureTypeMemberInvocation() {
			bool result = false;

			for (int i = 0; i < currentScopes.Length; i++) {
				IScopeItem scopeItem = currentScopes[i];
				// Once any slot succeeds, the remaining slots are cleared, so at most one slot
				// survives.
				if ((scopeItem != null) && (!result)) {

					TypeMemberScopeItem typeMemberScopeItem = scopeItem as TypeMemberScopeItem;
					// A member that is already an invocation is accepted as it stands, without
					// swapping buffers.
					if ((typeMemberScopeItem != null) && (typeMemberScopeItem.IsInvocation)) {
						return true;
					}

					// Get the return type
					ITypeDefinition returnType = scopeItem.GetReturnType(this);
					if (returnType != null) {

						// Search for any default members
						IList<ITypeMemberDefinition> defaultMembers = this.GetTypeMembers(returnType, scopeItem.IsInstance, null, true, delegate(ITypeMemberDefinition m) {
							return (m.Kind == TypeMemberDefinitionKind.Property) && (m.IsDefault);
						});
						if ((defaultMembers != null) && (defaultMembers.Count > 0)) {
							this.pendingScopes[i] = new TypeMemberScopeItem(defaultMembers) { IsInvocation = true };

							result = true;
						}
					}

					if (!result) this.pendingScopes[i] = null;
				}
				else {
					this.pendingScopes[i] = null;
				}
			}

			if (result) {
				// Double buffering: each Find or Ensure method fills pendingScopes slot by slot
				// and swaps only on success. A failed lookup therefore leaves currentScopes
				// untouched, and neither array is reallocated per step.
				IScopeItem[] swapArray = currentScopes;
				currentScopes = pendingScopes;
				pendingScopes = swapArray;
				this.IsRooted = true;
			}

			return result;
		}

		/// <summary>
		/// Attempts to find a nested <see cref="INamespaceDefinition"/> instance matching a name.
		/// </summary>
		/// <param name="name">The simple or fully-qualified name to search for.</param>
		/// <returns><c>true</c> if a namespace was found matching the specified name; otherwise, <c>false</c>.</returns>
		public bool FindNestedNamespace(string name) {
			bool result = false;

			bool isCaseSensitive = resolverData.Resolver.IsCaseSensitive;

			for (int i = 0; i < currentScopes.Length; i++) {
				NamespaceScopeItem namespaceScopeItem = currentScopes[i] as NamespaceScopeItem;
				if (namespaceScopeItem != null) {
					// The name is looked up among the direct children of each slot's namespace.
					// Only slots holding a namespace can advance, and all others are cleared.
					INamespaceDefinition foundNamespace = namespaceScopeItem.Definition.Children[name, isCaseSensitive];
					if (foundNamespace != null) {
						pendingScopes[i] = new NamespaceScopeItem(foundNamespace);

						result = true;
					}
					else {
						pendingScopes[i] = null;
					}
				}
				else {
					pendingScopes[i] = null;
				}
			}

			if (result) {
				IScopeItem[] swapArray = currentScopes;
				currentScopes = pendingScopes;
				pendingScopes = swapArray;
				this.IsRooted = true;
			}

			return result;
		}

		/// <summary>
		/// Attempts to find a standard module member with a simple name.
		/// </summary>
		/// <param name="simpleName">
		/// The <see cref="ISimpleName"/> to search with (i.e. the object's simple name).
		/// </param>
		/// <returns><c>true</c> if a member was found matching the simple name; otherwise, <c>false</c>.</returns>
		public bool FindStandardModuleMember(ISimpleName simpleName) {
			bool result = false;

			ITypeDefinition contextTypeDef = null;

			for (int i = 0; i < currentScopes.Length; i++) {
				ITypeDefinitionCollection standardModules = null;

				// First look for standard modules
				NamespaceScopeItem namespaceScopeItem = currentScopes[i] as NamespaceScopeItem;
				if (namespaceScopeItem != null) {
					INamespaceDefinition namespaceDef = namespaceScopeItem.Definition;
					if (namespaceDef != null) {
						standardModules = namespaceDef.StandardModules;
					}
				}

				// Each standard module's members are tried before any of its nested types. Slots
				// without standard modules are cleared.
				if ((standardModules != null) && (standardModules.Count > 0)) {

					// Look for a standard module with a member that matches the simple name
					foreach (ITypeDefinition typeDef in standardModules) {
						if (typeDef != null) {
							IList<ITypeMemberDefinition> typeMembers = GetTypeMembers(typeDef, null, simpleName, true, null);
							if ((typeMembers != null) && (typeMembers.Count > 0)) {
								pendingScopes[i] = new TypeMemberScopeItem(typeMembers);
								result = true;
								break;
							}
						}
					}

					// Next look for a nested type
					if (!result) {
						foreach (ITypeDefinition typeDef in standardModules) {
							if (typeDef != null) {
								ITypeDefinition nestedTypeDef = this.FindNestedType(typeDef, simpleName);
								if (nestedTypeDef != null) {

									// The context type is resolved lazily, at most once, and only
									// if some module has a matching nested type.
									if ((contextTypeDef == null) && (this.context != null)) contextTypeDef = this.GetContextTypeDefinition();

									if (IsAccessible(contextTypeDef, nestedTypeDef)) {
										pendingScopes[i] = new TypeScopeItem(this.ConstructTypeDefinition(nestedTypeDef, simpleName.TypeArguments), false);
										result = true;
										break;
									}
								}
							}
						}
					}

					// On success, this skips the clearing below so the slot keeps its new item.
					if (result) continue;
				}

				pendingScopes[i] = null;
			}

			if (result) {
				IScopeItem[] swapArray = currentScopes;
				currentScopes = pendingScopes;
				pendingScopes = swapArray;
				this.IsRooted = true;
			}

			return result;
		}

		/// <summary>
		/// Attempts to find a type with a simple name.
		/// </summary>
		/// <param name="simpleName">
		/// The <see cref="ISimpleName"/> to search with (i.e. the object's simple name).
		/// </param>
		/// <returns><c>true</c> if a type was found matching the simple name; otherwise, <c>false</c>.</returns>
		public bool FindType(ISimpleName simpleName) {
			bool result = false;

			ITypeDefinition nestedTypeDef;
			bool isCaseSensitive = resolverData.Resolver.IsCaseSensitive;

			// Go through each item
			for (int i = 0; i < currentScopes.Length; i++) {
				NamespaceScopeItem namespaceScopeItem = currentScopes[i] as NamespaceScopeItem;
				if (namespaceScopeItem != null) {
					ITypeDefinition typeDef = namespaceScopeItem.Definition.Types[simpleName.GetTypeName(), isCaseSensitive];
					// A top-level type is accepted only if its own access allows it from anywhere,
					// since no source type is passed.
					if (typeDef != null && IsAccessible(null, typeDef)) {
						pendingScopes[i] = new TypeScopeItem(this.ConstructTypeDefinition(typeDef, simpleName.TypeArguments), false);
						result = true;
					}
					else {
						pendingScopes[i] = null;
					}
				}
				else {
					TypeScopeItem typeScopeItem = currentScopes[i] as TypeScopeItem;
					if (typeScopeItem != null) {
						ITypeDefinition typeDef = typeScopeItem.Type;
						if (typeDef != null) {
							nestedTypeDef = this.FindNestedType(typeDef, simpleName);
							// FindNestedType already checks access against the containing type;
							// this repeats the check for the value returned.
							if ((nestedTypeDef != null) && (IsAccessible(typeDef, nestedTypeDef))) {
								pendingScopes[i] = new TypeScopeItem(this.ConstructTypeDefinition(nestedTypeDef, simpleName.TypeArguments), false);
								result = true;
							}
							else {
								pendingScopes[i] = null;
							}
						}
						else {
							pendingScopes[i] = null;
						}
					}
					else {
						pendingScopes[i] = null;
					}
				}
			}

			if (result) {
				IScopeItem[] swapArray = currentScopes;
				currentScopes = pendingScopes;
				pendingScopes = swapArray;
				this.IsRooted = true;
			}

			return result;
		}

		/// <summary>
		/// Attempts to find a type member with a simple name.
		/// </summary>
		/// <param name="simpleName">
		/// The <see cref="ISimpleName"/> to search with (i.e. the object's simple name).
		/// </param>
		/// <param name="includeExtensionMethods">Whether to search for extension methods.</param>
		/// <param name="predicate">A predicate to filter results with.</param>
		/// <returns><c>true</c> if a type member was found matching the simple name; otherwise, <c>false</c>.</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public bool FindTypeMember(ISimpleName simpleName, bool includeExtensionMethods, Func<ITypeMemberDefinition, bool> predicate) {
			bool result = false;

			// Go through each item
			for (int i = 0; i < currentScopes.Length; i++) {
				// isInstance stays null, meaning both static and instance members, unless the
				// slot's item says otherwise.
				bool? isInstance = null;
				ITypeDefinition typeDef = null;
				if (currentScopes[i] != null) typeDef = currentScopes[i].GetReturnType(this);
				if (typeDef != null) {
					isInstance = currentScopes[i].IsInstance;

					// If the context type is static, the initial isInstance will be null (to get either) but must be changed to false (unless it's a member access of a member access operation)
					if ((!isInstance.HasValue) && (this.context != null) && (this.context.IsInStaticTypeMember)) {
						// The target of a member access in a static member keeps null so that
						// instance targets still resolve. In every other case a static context
						// restricts the search to static members.
						Ast.Implementation.SimpleName contextSimpleName = simpleName as Ast.Implementation.SimpleName;
						if ((contextSimpleName != null) && (contextSimpleName.Parent != null) && (contextSimpleName.Parent.Id == DotNetAstNodeId.MemberAccess)) {
							MemberAccess memberAccess = contextSimpleName.Parent as MemberAccess;
							if ((memberAccess != null) && (memberAccess.TargetExpression == contextSimpleName)) {
								isInstance = false;
							}
						}
						else {
							isInstance = false;
						}
					}

					IList<ITypeMemberDefinition> typeMembers = this.GetTypeMembers(typeDef, isInstance, simpleName, true, predicate);

					IList<ITypeMemberDefinition> extensionMethods = null;
					// Extension methods are searched only when the receiver can be an instance,
					// that is, when isInstance is true or null.
					if ((includeExtensionMethods) && (isInstance ?? true)) {
						extensionMethods = this.GetExtensionMethods(typeDef, simpleName, predicate);
					}

					bool hasExtensionMethods = ((extensionMethods != null) && (extensionMethods.Count > 0));
					if (((typeMembers != null) && (typeMembers.Count > 0)) || (hasExtensionMethods)) {
						if (hasExtensionMethods) {
							if (typeMembers != null) {
								// If the member list cannot be changed, the extension methods are
								// dropped and only the type's own members are kept.
								if (!typeMembers.IsReadOnly) foreach (ITypeMemberDefinition extensionMethod in extensionMethods) typeMembers.Add(extensionMethod);
							}
							else {
								typeMembers = extensionMethods;
							}
						}

						TypeMemberScopeItem memberScope = new TypeMemberScopeItem(typeMembers);
						pendingScopes[i] = memberScope;

						// If it's the first item and the source of the type scope represents the simple name itself, then explicitly force being able to see private members
						if ((this.level == 0) && (memberScope.IsIdenticalSimpleNameAndTypeName(simpleName, resolverData))) {
							// A null IsInstance lets the next lookup see both static and instance
							// members of a self-named member.
							memberScope.IsInstance = null;
						}

						result = true;
					}
					else {
						pendingScopes[i] = null;
					}
				}
				else {
					pendingScopes[i] = null;
				}
			}

			if (result) {
				IScopeItem[] swapArray = currentScopes;
				currentScopes = pendingScopes;
				pendingScopes = swapArray;
				this.IsRooted = true;
			}

			return result;
		}

		/// <summary>
		/// Attempts to find a type member with a simple name and sorts candidates for invocation appropriateness.
		/// </summary>
		/// <param name="sortOverloadsFunc">
		/// An optional delegate used to sort invocation overloads.
		/// </param>
		/// <returns><c>true</c> if a type member was found matching the simple name; otherwise, <c>false</c>.</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public bool FindTypeMemberInvocation(Func<IEnumerable<ITypeMemberDefinition>, IList<ITypeMemberDefinition>> sortOverloadsFunc) {
			bool result = false;

			for (int i = 0; i < currentScopes.Length; i++) {
				IScopeItem scopeItem = currentScopes[i];
				if ((scopeItem != null) && (!result)) {

					// Check for type member scope
					bool isFieldOrPropertyAccess = false;
					TypeMemberScopeItem typeMemberScopeItem = scopeItem as TypeMemberScopeItem;
					// Members[0] is read directly, so a member item is only handled here when it
					// has at least one member.
					if ((typeMemberScopeItem != null) && (!typeMemberScopeItem.IsInvocation) && (typeMemberScopeItem.Members != null) && (typeMemberScopeItem.Members.Count > 0)) {

						// If the type member scope is a field or a property with no parameters, look for a default member on its type
						if ((typeMemberScopeItem.Members[0].Kind == TypeMemberDefinitionKind.Field) || ((typeMemberScopeItem.Members[0].Kind == TypeMemberDefinitionKind.Property) && (typeMemberScopeItem.Members[0].Parameters.Count == 0))) {
							isFieldOrPropertyAccess = true;
						}
						else {
							// The sort delegate may reorder or replace the overload list. Whatever
							// it returns becomes the member list.
							if (sortOverloadsFunc != null) typeMemberScopeItem.Members = sortOverloadsFunc(typeMemberScopeItem.Members);

							// Always invoked with a method
							typeMemberScopeItem.IsInvocation = true;

							pendingScopes[i] = typeMemberScopeItem;
							result = true;
							// The slot is already set, so continue skips the clearing below.
							continue;
						}
					}

					// Check for a constructor
					if ((!isFieldOrPropertyAccess) && (this.IsInObjectCreationExpression)) {
						TypeScopeItem typeScopeItem = scopeItem as TypeScopeItem;
						if (typeScopeItem != null) {
							if ((typeScopeItem.IsInstance == true) && (typeScopeItem.Type != null)) {
								// Only the type's own constructors are collected, since inherited
								// ones are not searched.
								IList<ITypeMemberDefinition> ctors = this.GetTypeMembers(typeScopeItem.Type, true, null, false, delegate(ITypeMemberDefinition m) {
									return (m.Kind == TypeMemberDefinitionKind.Constructor);
								});
								
								if (sortOverloadsFunc != null) ctors = sortOverloadsFunc(ctors);

								if ((ctors != null) && (ctors.Count > 0)) {
									pendingScopes[i] = new TypeMemberScopeItem(ctors) { IsInvocation = true };
									result = true;
								}
								else {
									pendingScopes[i] = null;
								}

								// The flag is consumed by the first constructor lookup, so a later
								// invocation in the same chain is not treated as a creation.
								this.IsInObjectCreationExpression = false;
								continue;
							}
						}

						pendingScopes[i] = null;
						continue;
					}

					// Otherwise, find a default member (if the item is not an invocation)
					ITypeDefinition returnType = scopeItem.GetReturnType(this);
					if (returnType != null) {
						// Invoking a non-method value means invoking its type's default property.
						IList<ITypeMemberDefinition> members = this.GetTypeMembers(returnType, scopeItem.IsInstance, null, true, delegate(ITypeMemberDefinition m) {
							return (m.Kind == TypeMemberDefinitionKind.Property) && (m.IsDefault);
						});
						if (sortOverloadsFunc != null) members = sortOverloadsFunc(members);
						if ((members != null) && (members.Count > 0)) {
							pendingScopes[i] = new TypeMemberScopeItem(members) { IsInvocation = true };

							result = true;
						}
					}

					// The same flag is tested per slot; once any earlier slot succeeds, this and
					// every later slot are cleared.
					if (!result) pendingScopes[i] = null;
				}
				else {
					pendingScopes[i] = null;
				}
			}

			if (result) {
				IScopeItem[] swapArray = currentScopes;
				currentScopes = pendingScopes;
				pendingScopes = swapArray;
				IsRooted = true;
			}

			return result;
		}

		/// <summary>
		/// Attempts to find a type parameter with a simple name.
		/// </summary>
		/// <param name="name">
		/// The simple name to search with.
		/// </param>
		/// <returns><c>true</c> if a type member was found matching the simple name; otherwise, <c>false</c>.</returns>
		public bool FindTypeParameter(string name) {
			bool result = false;

			bool isCaseSensitive = resolverData.Resolver.IsCaseSensitive;

			for (int i = 0; i < currentScopes.Length; i++) {
				TypeScopeItem typeScopeItem = currentScopes[i] as TypeScopeItem;
				if (typeScopeItem != null) {
					ITypeDefinition typeDef = typeScopeItem.Type;
					if (typeDef != null) {
						// A type slot looks in the type's own type parameters. A member slot looks
						// in its best member's type parameters.
						ITypeParameter typeParameter = typeDef.TypeParameters[name, isCaseSensitive];
						if (typeParameter != null) {
							pendingScopes[i] = new TypeScopeItem(typeParameter, false);
							result = true;
						}
						else {
							pendingScopes[i] = null;
						}
					}
					else {
						pendingScopes[i] = null;
					}
				}
				else {
					TypeMemberScopeItem typeMemberScopeItem = currentScopes[i] as TypeMemberScopeItem;
					if (typeMemberScopeItem != null) {
						ITypeMemberDefinition typeMemberDef = typeMemberScopeItem.BestMember;
						if (typeMemberDef != null) {
							ITypeParameter typeParameter = typeMemberDef.TypeParameters[name, isCaseSensitive];
							if (typeParameter != null) {
								pendingScopes[i] = new TypeScopeItem(typeParameter, false);
								result = true;
							}
							else {
								pendingScopes[i] = null;
							}
						}
						else {
							pendingScopes[i] = null;
						}
					}
					else {
						pendingScopes[i] = null;
					}
				}
			}

			if (result) {
				IScopeItem[] swapArray = currentScopes;
				currentScopes = pendingScopes;
				pendingScopes = swapArray;
				this.IsRooted = true;
			}

			return result;
		}

		/// <summary>
		/// Gets the common type between two specified types.
		/// </summary>
		/// <param name="typeDef1">The first type to compare.</param>
		/// <param name="typeDef2">The second type to compare.</param>
		/// <returns>The common type between the two specified types.</returns>
		public ITypeDefinition GetCommonType(ITypeDefinition typeDef1, ITypeDefinition typeDef2) {
			if ((typeDef1 != null) && (typeDef2 != null)) {

				// Handle simple case
				if (IsSame(typeDef1, typeDef2) == ResolverTypeDefinitionEquality.Same) return typeDef1;

				ITypeDefinition contextTypeDef = GetContextTypeDefinition();

				// Convert both types to a inheritance hierarchy
				IEnumerable<ITypeDefinition> typeDefs2 = resolverData.Resolver.GetTypeDefinitionInheritanceHierarchy(this, contextTypeDef, typeDef2);
				if (typeDefs2 != null) {

					// Determine if the first type being compared appears in the hierarchy
					foreach (ITypeDefinition currTypeDef2 in typeDefs2) {
						// If typeDef1 appears in the second type's hierarchy, it is the common
						// type.
						if (IsSame(typeDef1, currTypeDef2) == ResolverTypeDefinitionEquality.Same) return typeDef1;
					}

					IEnumerable<ITypeDefinition> typeDefs1 = resolverData.Resolver.GetTypeDefinitionInheritanceHierarchy(this, contextTypeDef, typeDef1);
					if (typeDefs1 != null) {

						// Go through both each one and seek out a matching pair
						foreach (ITypeDefinition currTypeDef1 in typeDefs1) {
							foreach (ITypeDefinition currTypeDef2 in typeDefs2) {
								if (IsSame(currTypeDef1, currTypeDef2) == ResolverTypeDefinitionEquality.Same) return currTypeDef1;
							}
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Gets the context type definition.
		/// </summary>
		/// <returns>The context type definition.</returns>
		public ITypeDefinition GetContextTypeDefinition() {
			if (context == null) return null;

			return context.GetResolvedContainingTypeDefinition(this);
		}

		/// <summary>
		/// Gets the inheritance distance between two types.
		/// </summary>
		/// <param name="sourceTypeDef">The source <see cref="ITypeDefinition"/>.</param>
		/// <param name="targetTypeDef">The target <see cref="ITypeDefinition"/>.</param>
		/// <returns>
		/// The level of distance the source type is from the target type if positive; the level of inheritance the source the target represents if negative; <c>null</c> if no inheritance.
		/// </returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public int? GetInheritanceDistance(ITypeDefinition sourceTypeDef, ITypeDefinition targetTypeDef) {
			int? result = null;

			// Determine if matching or if the source type is a derivative of target type
			ResolverTypeDefinitionEquality equality = this.IsSame(sourceTypeDef, targetTypeDef);
			switch (equality) {
				case ResolverTypeDefinitionEquality.Same:
					return 0;
				case ResolverTypeDefinitionEquality.GenericCovariant:
					// A covariant generic match counts as one step further than an exact one.
					return 1;
				case ResolverTypeDefinitionEquality.GenericClose:
					// A generically close match at the type itself is stored as -1, which is the
					// same value ~0 gives for base level 0 below. The search then continues in
					// case some base type matches exactly.
					result = -1;
					break;
			}

			if ((sourceTypeDef != null) && (targetTypeDef != null)) {

				// Special case: if the source type is an anonymous delegate, compare parameters
				if ((sourceTypeDef.Kind == TypeDefinitionKind.Delegate) && (sourceTypeDef.IsAnonymous) && (targetTypeDef.Kind == TypeDefinitionKind.Delegate)) {

					// Compare the Invoke methods
					ITypeMemberDefinitionCollection sourceMembers = sourceTypeDef.Members;
					ITypeMemberDefinitionCollection targetMembers = targetTypeDef.Members;
					if ((sourceMembers != null) && (targetMembers != null)) {
						IEnumerable<ITypeMemberDefinition> sourceInvokeMembers = sourceMembers["Invoke", resolverData.Resolver.IsCaseSensitive];
						IEnumerable<ITypeMemberDefinition> targetInvokeMembers = targetMembers["Invoke", resolverData.Resolver.IsCaseSensitive];
						if ((sourceInvokeMembers != null) && (targetInvokeMembers != null)) {

							ITypeMemberDefinition sourceInvokeMember = sourceInvokeMembers.FirstOrDefault();
							ITypeMemberDefinition targetInvokeMember = targetInvokeMembers.FirstOrDefault();
							if ((sourceInvokeMember != null) && (targetInvokeMember != null)) {

								// Check parameters
								int sourceInvokeParametersCount = (sourceInvokeMember.Parameters != null ? sourceInvokeMember.Parameters.Count : 0);
								int targetInvokeParametersCount = (targetInvokeMember.Parameters != null ? targetInvokeMember.Parameters.Count : 0);
								// Parameter counts must match; otherwise the result stays as the
								// earlier equality check left it.
								if (sourceInvokeParametersCount == targetInvokeParametersCount) {

									// A matching delegate shape starts at 1, and each parameter
									// adds its own distance. Two parameters at distances 0 and 2
									// give 3.
									result = 1;

									// Check each parameter
									for (int i = 0; i < sourceInvokeParametersCount; i++) {
										IParameterDefinition sourceParameter = sourceInvokeMember.Parameters[i];
										IParameterDefinition targetParameter = targetInvokeMember.Parameters[i];
										if ((sourceParameter != null) && (targetParameter != null) && (targetParameter.Type != null)) {

											// If the source has an unknown type (no text) and target has a known type, don't include this criteria as part of the inheritance calculation
											if ((sourceParameter.Type == null) && (targetParameter.Type != null)) continue;

											// Each parameter is compared in the same
											// source-to-target direction as the delegates
											// themselves.
											int? inheritance = this.GetInheritanceDistance(sourceParameter.Type as ITypeDefinition, targetParameter.Type as ITypeDefinition);
											if (inheritance.HasValue) {
												result += inheritance.Value;
												continue;
											}

											// A parameter with no inheritance relation makes the
											// whole delegate incompatible.
											result = null;
											break;
										}
									}

									// If the parameters already failed, don't bother checking return types
									if (result == null) return result;
								}
							}
						}
					}
				}
				else {

					// Judge general inheritance
					IEnumerable<ITypeDefinition> baseTypeDefs = resolverData.Resolver.GetTypeDefinitionInheritanceHierarchy(this, this.GetContextTypeDefinition(), sourceTypeDef);

					if (baseTypeDefs != null) {
						int baseTypeDefLevel = 0;

						foreach (ITypeDefinition baseTypeDef in baseTypeDefs) {

							equality = this.IsSame(baseTypeDef, targetTypeDef);
							switch (equality) {
								case ResolverTypeDefinitionEquality.Same:
									return baseTypeDefLevel;
								case ResolverTypeDefinitionEquality.GenericCovariant:
									return baseTypeDefLevel + 1;
								case ResolverTypeDefinitionEquality.GenericClose:
									// Records only the first generically close base, as a bitwise
									// complement so it stays negative and still encodes its depth:
									// level 0 gives -1 and level 2 gives -3. The loop keeps going
									// because a later base may still match exactly or covariantly,
									// and that match returns at once.
									if (result == null) result = ~baseTypeDefLevel;
									break;
							}

							baseTypeDefLevel++;
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Initializes the scope manager with all root namespaces for use when searching.
		/// </summary>
		public void InitializeGlobalNamespaceScope() {
			IList<ResolverAssemblyData> assemblies = resolverData.Assemblies;

			for (int i = 0; i < this.currentScopes.Length; i++) {
				// Each slot starts at its own assembly's global namespace item.
				currentScopes[i] = assemblies[i].GlobalNamespaceScope;
			}

			this.IsRooted = true;
		}

		/// <summary>
		/// Initializes the native type scope.
		/// </summary>
		/// <param name="typeName">The fully-qualified type name.</param>
		/// <param name="isInstance">Whether to set the isInstance flag true for the resulting scope.</param>
		/// <returns><c>true</c> if the type was found; otherwise, <c>false</c>.</returns>
		public bool InitializeNativeTypeScope(string typeName, bool isInstance) {
			bool result = false;

			// Locate the System namespace in the core library
			bool isCaseSensitive = resolverData.Resolver.IsCaseSensitive;

			IList<ResolverAssemblyData> assemblies = resolverData.Assemblies;

			for (int i = 0; i < this.currentScopes.Length; i++) {
				IAssemblyName assemblyName = assemblies[i].Assembly.GetAssemblyName();
				// The System namespace is looked up in the core library only (mscorlib, or the
				// runtime's own core library such as System.Private.CoreLib), matched by name
				// ignoring case. Every other slot is cleared.
				if ((!result) && (assemblyName != null) && ((String.Compare(assemblyName.Name, "MsCorLib", StringComparison.OrdinalIgnoreCase) == 0) || (String.Compare(assemblyName.Name, typeof(object).Assembly.GetName().Name, StringComparison.OrdinalIgnoreCase) == 0))) {
					INamespaceDefinition rootNamespaceDef = assemblies[i].Assembly.GlobalNamespace.Children["System", isCaseSensitive];
					if (rootNamespaceDef != null) {
						currentScopes[i] = new NamespaceScopeItem(rootNamespaceDef);
						result = true;
						continue;
					}
				}

				currentScopes[i] = null;
			}

			this.IsRooted = true;

			// Try searching for the type
			if ((result) && (this.FindType(new Reflection.Implementation.SimpleName(typeName)))) {

				// Set the instance status
				if (isInstance) this.SetTypeScopeIsInstance(true);

				return true;
			}

			return false;
		}

		/// <summary>
		/// Initializes the scope manager using a parameter definition.
		/// </summary>
		/// <param name="parameterDef">The <see cref="IParameterDefinition"/> instance to initialize the scope manager with.</param>
		public void InitializeParameterScope(IParameterDefinition parameterDef) {
			for (int i = 0; i < currentScopes.Length; i++) {
				// A parameter is bound to slot 0 only, so it yields one result regardless of the
				// assembly count.
				if (i == 0) {
					if (parameterDef != null) {
						ParameterScopeItem typeScopeItem = new ParameterScopeItem(parameterDef);
						currentScopes[i] = typeScopeItem;

						// A parameter at the top level whose name matches its type's name may
						// stand for either, so instance state is left unknown.
						if ((this.level == 0) && (typeScopeItem.IsIdenticalSimpleNameAndTypeName(resolverData))) typeScopeItem.IsInstance = null;
						continue;
					}
				}

				currentScopes[i] = null;
			}

			this.IsRooted = true;
		}

		/// <summary>
		/// Attempts to get the return type for any scope items and initializes the scope manager with the set.
		/// </summary>
		public void InitializeReturnTypeScope() {
			for (int i = 0; i < currentScopes.Length; i++) {
				if (currentScopes[i] != null) {
					ITypeDefinition typeDef = currentScopes[i].GetReturnType(this);
					if (typeDef != null) {
						// Return types become type references (not instances). Items with no
						// return type clear their slot.
						currentScopes[i] = new TypeScopeItem(typeDef, false);
						continue;
					}
				}

				currentScopes[i] = null;
			}

			this.IsRooted = true;
		}

		/// <summary>
		/// Initializes the scope manager using a type definition.
		/// </summary>
		/// <param name="typeDef">The <see cref="ITypeDefinition"/> instance to initialize the scope manager with.</param>
		public void InitializeTypeScope(ITypeDefinition typeDef) {
			if ((typeDef != null) && (typeDef.AssemblyName != null)) {
				IList<ResolverAssemblyData> assemblies = resolverData.Assemblies;

				for (int i = 0; i < currentScopes.Length; i++) {
					// The type goes only to the slot of the assembly that defines it. With no
					// assembly name, it goes to slot 0.
					if (typeDef.AssemblyName.Equals(assemblies[i].Assembly.GetAssemblyName())) {
						currentScopes[i] = new TypeScopeItem(typeDef, false);
					}
					else {
						currentScopes[i] = null;
					}
				}
			}
			else {
				for (int i = 0; i < currentScopes.Length; i++) {
					if (i == 0) {
						if (typeDef != null) {
							currentScopes[i] = new TypeScopeItem(typeDef, false);
						}
						else {
							currentScopes[i] = null;
						}
					}
					else {
						currentScopes[i] = null;
					}
				}
			}

			this.IsRooted = true;
		}

		/// <summary>
		/// Initializes the scope manager using a type member definition.
		/// </summary>
		/// <param name="memberDef">The <see cref="ITypeMemberDefinition"/> instance to initialize the scope manager with.</param>
		public void InitializeTypeMemberScope(ITypeMemberDefinition memberDef) {
			ITypeDefinition declaringTypeDef = (memberDef != null ? memberDef.DeclaringType : null);
			if ((declaringTypeDef != null) && (declaringTypeDef.AssemblyName != null)) {
				IList<ResolverAssemblyData> assemblies = resolverData.Assemblies;

				for (int i = 0; i < currentScopes.Length; i++) {
					// The member goes into the slot of its declaring type's assembly. Without one,
					// it goes to slot 0.
					if (declaringTypeDef.AssemblyName.Equals(assemblies[i].Assembly.GetAssemblyName())) {
						currentScopes[i] = new TypeMemberScopeItem(new ITypeMemberDefinition[] { memberDef });
					}
					else {
						currentScopes[i] = null;
					}
				}
			}
			else {
				for (int i = 0; i < currentScopes.Length; i++) {
					if (i == 0) {
						if (memberDef != null) {
							currentScopes[i] = new TypeMemberScopeItem(new ITypeMemberDefinition[] { memberDef });
						}
						else {
							currentScopes[i] = null;
						}
					}
					else {
						currentScopes[i] = null;
					}
				}
			}

			this.IsRooted = true;
		}

		/// <summary>
		/// Initializes the scope manager using a variable definition.
		/// </summary>
		/// <param name="name">The name of the variable.</param>
		/// <param name="includeTypeResults">Whether to returned a type for consumption versus a variable.</param>
		/// <param name="declaringMember">The declaring member of the variable if known.</param>
		/// <param name="isRangeVariable">Whether the element instance represents an entry within a range (e.g. a LINQ query).</param>
		public void InitializeVariableScope(string name, bool includeTypeResults, ITypeMemberDefinition declaringMember, bool isRangeVariable) {
			if (includeTypeResults) {
				for (int i = 0; i < currentScopes.Length; i++) {
					if (currentScopes[i] != null) {
						ITypeDefinition typeDef = currentScopes[i].GetReturnType(this);
						if (typeDef != null) {
							// With type results, each slot with a return type becomes a variable
							// of that type. Otherwise a single untyped variable is placed in slot
							// 0.
							VariableScopeItem variableScopeItem = new VariableScopeItem(new VariableDefinition(typeDef, name, declaringMember, isRangeVariable));
							currentScopes[i] = variableScopeItem;

							if ((this.level == 0) && (variableScopeItem.IsIdenticalSimpleNameAndTypeName(resolverData))) variableScopeItem.IsInstance = null;
							continue;
						}
					}

					currentScopes[i] = null;
				}
			}
			else {
				for (int i = 0; i < currentScopes.Length; i++) {
					if (i == 0) {
						VariableScopeItem variableScopeItem = new VariableScopeItem(new VariableDefinition(null, name, declaringMember, isRangeVariable));
						currentScopes[i] = variableScopeItem;

						if ((this.level == 0) && (variableScopeItem.IsIdenticalSimpleNameAndTypeName(resolverData))) variableScopeItem.IsInstance = null;
					}
					else {
						currentScopes[i] = null;
					}
				}
			}

			this.IsRooted = true;
		}

		/// <summary>
		/// Gets or sets whether the scope manager is currently examining an object creation expression.
		/// </summary>
		/// <value>
		/// <c>true</c> if the scope manager is currently examining an object creation expression; otherwise, <c>false</c>.
		/// </value>
		public bool IsInObjectCreationExpression {
			get { return flags.GetFlag(Flags.IsInObjectCreationExpression); }
			set { flags.SetFlag(Flags.IsInObjectCreationExpression, value); }
		}

		/// <summary>
		/// Gets or sets whether the scope manager has an absolute or initial root scope.
		/// </summary>
		/// <value>
		/// <c>true</c> if the absolute or initial root scope is present; otherwise, <c>false</c>.
		/// </value>
		public bool IsRooted {
			get { return flags.GetFlag(Flags.IsRooted); }
			private set { flags.SetFlag(Flags.IsRooted, value); }
		}

		/// <summary>
		/// Gets whether the specified source <see cref="ITypeDefinition"/> instance is the same as the target <see cref="ITypeDefinition"/> instance.
		/// </summary>
		/// <param name="sourceTypeDef">The source <see cref="ITypeDefinition"/>.</param>
		/// <param name="targetTypeDef">The target <see cref="ITypeDefinition"/>.</param>
		/// <returns>
		/// <c>true</c> if the specified source instance is the same as the target instance; otherwise, <c>false</c>.
		/// </returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public ResolverTypeDefinitionEquality IsSame(ITypeDefinition sourceTypeDef, ITypeDefinition targetTypeDef) {
			// Arrays, by-reference and pointer forms must agree on both sides before names are
			// compared.
			if ((sourceTypeDef != null) && (targetTypeDef != null) && (sourceTypeDef.IsArray == targetTypeDef.IsArray) && (sourceTypeDef.IsByReference == targetTypeDef.IsByReference) && (sourceTypeDef.IsPointer == targetTypeDef.IsPointer)) {

				// Arrays must have the same types and the same ranks
				if (sourceTypeDef.IsArray) {
					if (sourceTypeDef.ArrayRank != targetTypeDef.ArrayRank) return ResolverTypeDefinitionEquality.Different;

					return this.IsSame(sourceTypeDef.ElementType, targetTypeDef.ElementType);
				}
				else if ((sourceTypeDef.IsByReference) || (sourceTypeDef.IsPointer)) {
					return this.IsSame(sourceTypeDef.ElementType, targetTypeDef.ElementType);
				}

				// Determine identical type names
				IAssemblyName assemblyName = sourceTypeDef.AssemblyName;
				// A type is the same only if both its assembly and its full name match, with name
				// comparison following the language's case rules.
				if ((assemblyName != null) && (assemblyName.Equals(targetTypeDef.AssemblyName)) && (resolverData.Resolver.AreStringsEqual(sourceTypeDef.FullName, targetTypeDef.FullName))) {

					// Handle any generic parameters
					if (sourceTypeDef.IsGenericType) {
						ITypeReferenceCollection sourceGenericTypeParameters = sourceTypeDef.TypeArguments;
						ITypeReferenceCollection targetGenericTypeParameters = targetTypeDef.TypeArguments;
						if ((sourceGenericTypeParameters != null) && (targetGenericTypeParameters != null) && (sourceGenericTypeParameters.Count == targetGenericTypeParameters.Count)) {
							for (int i = 0; i < sourceGenericTypeParameters.Count; i++) {
								ITypeDefinition sourceGenericTypeParameter = sourceGenericTypeParameters[i] as ITypeDefinition;
								ITypeDefinition targetGenericTypeParameter = targetGenericTypeParameters[i] as ITypeDefinition;
								// An unresolved type argument cannot be compared, so the match
								// counts as generically close.
								if ((sourceGenericTypeParameter == null) || (targetGenericTypeParameter == null)) return ResolverTypeDefinitionEquality.GenericClose;

								if (this.IsSame(sourceGenericTypeParameter, targetGenericTypeParameter) != ResolverTypeDefinitionEquality.Same) {

									// Check for any valid type parameter constraints
									if (targetGenericTypeParameter.IsTypeParameter) {
										// A target argument that is a type parameter accepts any
										// source that meets its constraints.
										if (this.IsValidTypeParameter(sourceGenericTypeParameter, targetGenericTypeParameter as ITypeParameter)) return ResolverTypeDefinitionEquality.Same;
									}
									else if ((targetTypeDef.TypeParameters != null) && (i < targetTypeDef.TypeParameters.Count)) {
										ITypeParameter typeParameter = targetTypeDef.TypeParameters[i];
										// Only a covariant type parameter lets a derived argument
										// match a base argument.
										if ((typeParameter != null) && (typeParameter.IsCovariant) && (this.IsSameOrInherits(sourceGenericTypeParameter, targetGenericTypeParameter))) {
											return ResolverTypeDefinitionEquality.GenericCovariant;
										}
									}

									return ResolverTypeDefinitionEquality.GenericClose;
								}
							}

							return ResolverTypeDefinitionEquality.Same;
						}
					}
					else {
						return ResolverTypeDefinitionEquality.Same;
					}
				}
			}

			return ResolverTypeDefinitionEquality.Different;
		}

		/// <summary>
		/// Gets whether the specified source <see cref="ITypeDefinition"/> instance is the same as or inherits the target <see cref="ITypeDefinition"/> instance.
		/// </summary>
		/// <param name="sourceTypeDef">The source <see cref="ITypeDefinition"/>.</param>
		/// <param name="targetTypeDef">The target <see cref="ITypeDefinition"/>.</param>
		/// <returns>
		/// <c>true</c> if the specified source instance is the same as or inherits the target instance; otherwise, <c>false</c>.
		/// </returns>
		public bool IsSameOrInherits(ITypeDefinition sourceTypeDef, ITypeDefinition targetTypeDef) {
			if ((targetTypeDef != null) && (targetTypeDef.IsTypeParameter)) {
				return this.IsValidTypeParameter(sourceTypeDef, targetTypeDef as ITypeParameter);
			}

			int? distance = this.GetInheritanceDistance(sourceTypeDef, targetTypeDef);
			// Negative distances come from generically close matches only. They do not count as
			// inheritance here, so only exact or covariant matches at some depth pass.
			return ((distance.HasValue) && (distance.Value >= 0));
		}

		/// <summary>
		/// Gets whether a source <see cref="ITypeDefinition"/> instance is valid for a specified target <see cref="ITypeParameter"/> instance.
		/// </summary>
		/// <param name="sourceTypeDef">The source <see cref="ITypeDefinition"/>.</param>
		/// <param name="typeParameter">The target <see cref="ITypeParameter"/> instance.</param>
		/// <returns>
		/// <c>true</c> if the source type is valid for the specified target parameter; otherwise, <c>false</c>.
		/// </returns>
		public bool IsValidTypeParameter(ITypeDefinition sourceTypeDef, ITypeParameter typeParameter) {
			if ((typeParameter != null) && (sourceTypeDef != null)) {

				// Check the reference type constraint
				if (typeParameter.HasReferenceTypeConstraint) {
					switch (sourceTypeDef.Kind) {
						case TypeDefinitionKind.Class:
						case TypeDefinitionKind.Delegate:
						case TypeDefinitionKind.Interface:
							break;
						default:
							// Under a reference type constraint, arrays are accepted alongside
							// classes, delegates and interfaces.
							if (!sourceTypeDef.IsArray) return false;
							break;
					}
				}

				// Check the value type constraint
				if ((typeParameter.HasNotNullableValueTypeConstraint) && (sourceTypeDef.Kind != TypeDefinitionKind.Structure)) return false;

				IEnumerable<ITypeDefinition> typeDefs = resolverData.Resolver.GetTypeDefinitionInheritanceHierarchy(this, GetContextTypeDefinition(), typeParameter);
				if (typeDefs != null) {
					foreach (ITypeDefinition currTypeDef in typeDefs) {
						// Each constraint type in the parameter's hierarchy must be matched by the
						// source. Nested type parameters are skipped.
						if ((currTypeDef != null) && (!currTypeDef.IsTypeParameter) && (!IsSameOrInherits(sourceTypeDef, currTypeDef))) return false;
					}

					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Gets the nesting level of the scope manager.
		/// </summary>
		/// <value>The nesting level of the scope manager.</value>
		public int Level {
			get { return level; }
		}

		/// <summary>
		/// Gets the <see cref="ResolverData"/>.
		/// </summary>
		/// <value>The <see cref="ResolverData"/>.</value>
		public ResolverData ResolverData {
			get { return resolverData; }
		}

		/// <summary>
		/// Sets the pointer and optional array ranks for any type scope items.
		/// </summary>
		/// <param name="pointerLevel">The level to dereference; zero for no pointers.</param>
		/// <param name="arrayRankSpecifiers">An optional collection of array rank specifiers.</param>
		public void SetTypeScopePointerLevelAndArrayRanks(int pointerLevel, IList<int> arrayRankSpecifiers) {
			// With no ranks and no pointer level, nothing changes.
			if (((arrayRankSpecifiers == null) || (arrayRankSpecifiers.Count == 0)) && (pointerLevel <= 0)) return;

			for (int i = 0; i < this.currentScopes.Length; i++) {
				TypeScopeItem typeScopeItem = currentScopes[i] as TypeScopeItem;
				if (typeScopeItem != null) {
					typeScopeItem.Type = typeScopeItem.Type.ApplyPointerLevelAndArrayRanks(pointerLevel, arrayRankSpecifiers);
				}
			}
		}

		/// <summary>
		/// Sets whether the scope manager type scope items represent an instance.
		/// </summary>
		/// <param name="isInstance"><c>true</c> if the scope manager current items represent an instance; otherwise, <c>false</c> (e.g. a class type); <c>null</c> (e.g. an interface description or namespace that may or may not be instantiated).</param>
		public void SetTypeScopeIsInstance(bool? isInstance) {
			for (int i = 0; i < this.currentScopes.Length; i++) {
				TypeScopeItem typeScopeItem = currentScopes[i] as TypeScopeItem;
				if (typeScopeItem != null) {
					typeScopeItem.IsInstance = isInstance;
				}
			}
		}

		/// <summary>
		/// Unwraps any type scopes wrapped by the result of an <c>awaitable</c> task scope.
		/// </summary>
		/// <returns><c>true</c> if at least one scope manager was included in the task scope; otherwise, <c>false</c> to revert the current scope.</returns>
		[SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "GetResult")]
		[SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "GetAwaiter")]
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation.SimpleName.#ctor(System.String,QuaneniaSoftware.Text.Languages.DotNet.Reflection.IQualifiedName[])")]
		public bool UnwrapAsyncResult() {
			bool result = false;

			// Cache current rooted state
			IScopeItem[] cachedScopes = (IScopeItem[])this.currentScopes.Clone();
			IScopeItem[] cachedPendingScopes = pendingScopes;
			bool cachedIsRooted = this.IsRooted;

			Func<ITypeMemberDefinition, bool> predicate = delegate(ITypeMemberDefinition d) {
				// Only members with no parameters and no type parameters can take part in the
				// await pattern.
				if ((d != null) && ((d.Parameters == null) || (d.Parameters.Count == 0)) && ((d.TypeParameters == null) || (d.TypeParameters.Count == 0))) return true;

				return false;
			};

			// Check for properly structured type
			bool awaitable = (this.FindTypeMember(new Reflection.Implementation.SimpleName("GetAwaiter"), true, predicate) && this.FindTypeMember(new Reflection.Implementation.SimpleName("GetResult"), false, predicate));

			// Now it's safe to return the result type of GetResult() since "GetAwaiter" is "awaitable", otherwise, the true return type of the async operation would be <c>Task</c> or <c>void</c>
			if (awaitable) {
				for (int i = 0; i < this.currentScopes.Length; i++) {
					IScopeItem scopeItem = this.currentScopes[i];
					// Only the first slot with a return type survives; later slots are cleared.
					if ((scopeItem != null) && (!result)) {
						ITypeDefinition typeDef = this.currentScopes[i].GetReturnType(this);
						if (typeDef != null) {
							this.pendingScopes[i] = new TypeScopeItem(typeDef, true);
							result = true;
						}
						else {
							this.pendingScopes[i] = null;
						}
					}
					else {
						this.pendingScopes[i] = null;
					}
				}
			}

			// Pop back the results or restore previous state on failure
			if (result) {
				IScopeItem[] swapArray = this.currentScopes;
				this.currentScopes = this.pendingScopes;
				this.pendingScopes = swapArray;
				this.IsRooted = true;
			}
			else {
				this.currentScopes = cachedScopes;
				this.pendingScopes = cachedPendingScopes;
				this.IsRooted = cachedIsRooted;
			}

			return result;
		}

		/// <summary>
		/// Represents a manager class for Boolean flag fields.
		/// </summary>
		private class FlagManager {
			private Flags flags;

			/// <summary>
			/// Gets whether the specified flag is set to <c>true</c>; otherwise, <c>false</c>.
			/// </summary>
			/// <param name="flag">The flag to check.</param>
			internal bool GetFlag(Flags flag) {
				// A flag made of several bits reads as set only when all of its bits are set.
				return ((flags & flag) == flag);
			}

			/// <summary>
			/// Sets the specified flag to <c>true</c> or <c>false</c>.
			/// </summary>
			/// <param name="flag">The flag to set or clear.</param>
			/// <param name="set">If <c>true</c>, the flag is set; otherwise, the flag is cleared.</param>
			internal void SetFlag(Flags flag, bool set) {
				if (set) {
					flags |= flag;
				}
				else {
					flags &= ~flag;
				}
			}
		}

		/// <summary>
		/// Enumerates bit flags.
		/// </summary>
		[Flags()]
		private enum Flags {
			/// <summary>
			/// No flags are set.
			/// </summary>
			None = 0,
			/// <summary>
			/// The scope manager is rooted.
			/// </summary>
			IsRooted = 1 << 0,
			/// <summary>
			/// A simple name in the root scope can ignore using directives.
			/// </summary>
			CanUnrootedSimpleNameIgnoreUsings = 1 << 1,
			/// <summary>
			/// The resolver is in an object creation expression.
			/// </summary>
			IsInObjectCreationExpression = 1 << 2
		}

		/// <summary>
		/// Defines an item for a <see cref="ResolverScopeManager"/>.
		/// </summary>
		public interface IScopeItem {

			/// <summary>
			/// Performs a post-processing of resolver results to create the final set.
			/// </summary>
			/// <param name="namespaceResult">The existing <see cref="INamespaceResolverResult"/> from a scope item, if any.</param>
			/// <returns>A collection of <see cref="IResolverResult"/> items.</returns>
			IEnumerable<IResolverResult> CreateResolverResults(INamespaceResolverResult namespaceResult);

			/// <summary>
			/// Gets the return type of the item.
			/// </summary>
			/// <param name="scopeManager">The <see cref="ResolverScopeManager"/> resolving the reference.</param>
			/// <returns>The return type, if any.</returns>
			ITypeDefinition GetReturnType(ResolverScopeManager scopeManager);

			/// <summary>
			/// Gets whether the type represents an instance.
			/// </summary>
			/// <value>
			/// <c>true</c> if the type represents an instance; otherwise, <c>false</c> (e.g. a class type); <c>null</c> (e.g. an interface description or namespace that may or may not be instantiated).
			/// </value>
			bool? IsInstance { get; }

			/// <summary>
			/// Gets the kind of item wrapped in a scope item.
			/// </summary>
			/// <value>The kind of item wrapped in a scope item.</value>
			ResolverResultKind Kind { get; }

			/// <summary>
			/// Gets the object's name.
			/// </summary>
			/// <value>The object's name.</value>
			string Name { get; }

			/// <summary>
			/// Gets the type of a type scoped item.
			/// </summary>
			/// <value>The type of a type scoped item.</value>
			ITypeReference Type { get; }
		}
	}
}
