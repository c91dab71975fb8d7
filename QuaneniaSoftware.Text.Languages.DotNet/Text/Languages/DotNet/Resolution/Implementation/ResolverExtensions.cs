/*
 * Helpers for name resolution. They turn AST type declarations into global qualified names with
 * backtick arity suffixes, join qualified names into dotted strings, and build reflection type
 * references for generic IEnumerable and IGrouping. GetAstQualifiedName calls
 * GetAstSimpleNameWithGenericTypeParameterCount for the declared type and for each enclosing
 * class, interface or structure. The three IsIdenticalSimpleNameAndTypeName overloads detect an
 * instance field, property, parameter or variable whose name equals its type's simple name. They
 * compare the two names through the resolver's AreStringsEqual. The overload that takes a simple
 * name applies only when that name is the target of a member access, and then defers to the
 * scope-item overload.
 */
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Parsing;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;

namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution.Implementation {
	
	internal static class ResolverExtensions {
		public static QualifiedName GetAstQualifiedName(this TypeDeclaration typeDecl) {
			SimpleName simpleName = GetAstSimpleNameWithGenericTypeParameterCount(typeDecl);
			if (simpleName != null) {
				var result = new QualifiedName();
				result.IsGlobal = true;
				result.Identifiers.Add(simpleName);

				// Determine any parent types or namespaces
				for (IAstNode parent = typeDecl.Parent; parent != null; parent = parent.Parent) {
					switch (parent.Id) {
						case DotNetAstNodeId.NamespaceDeclaration:
							var ns = parent as NamespaceDeclaration;
							if ((ns != null) && (ns.Name != null) && (ns.Name.HasIdentifiers)) {
								var identifiers = ns.Name.Identifiers;
								if (identifiers != null) {
									// Iterating backwards while inserting at index 0 keeps the
									// namespace order. For A.B, B is inserted first and then A in
									// front of it.
									for (int index = identifiers.Count - 1; index >= 0; index--) {
										result.Identifiers.Insert(0, identifiers[index]);
									}
								}
							}
							break;
						case DotNetAstNodeId.ClassDeclaration:
						case DotNetAstNodeId.InterfaceDeclaration:
						case DotNetAstNodeId.StructureDeclaration:
							// Try to get the name including type parameter count
							simpleName = (parent as TypeDeclaration).GetAstSimpleNameWithGenericTypeParameterCount();
							if (simpleName != null) result.Identifiers.Insert(0, simpleName);
							break;
					}
				}

				return result;
			}

			return null;
		}

		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.SimpleName.set_Text(System.String)")]
		public static SimpleName GetAstSimpleNameWithGenericTypeParameterCount(this TypeDeclaration typeDecl) {
			if (typeDecl != null) {
				if ((typeDecl != null) && (typeDecl.Name != null)) {
					// A class, interface, structure or delegate with type parameters gets a
					// backtick and the parameter count. For example, Dictionary<TKey,TValue>
					// becomes "Dictionary`2". Any other declaration kind keeps its plain name
					// text.
					var simpleName = new SimpleName() { Text = typeDecl.Name.Text };

					var classDecl = typeDecl as ClassDeclaration;
					if (classDecl != null) {
						if (classDecl.HasTypeParameters) simpleName.Text += "`" + classDecl.TypeParameters.Count; 
					}
					else {
						var interfaceDecl = typeDecl as InterfaceDeclaration;
						if (interfaceDecl != null) {
							if (interfaceDecl.HasTypeParameters) simpleName.Text += "`" + interfaceDecl.TypeParameters.Count; 
						}
						else {
							var structureDecl = typeDecl as StructureDeclaration;
							if (structureDecl != null) {
								if (structureDecl.HasTypeParameters) simpleName.Text += "`" + structureDecl.TypeParameters.Count; 
							}
							else {
								var delegateDecl = typeDecl as DelegateDeclaration;
								if ((delegateDecl != null) && (delegateDecl.HasTypeParameters)) simpleName.Text += "`" + delegateDecl.TypeParameters.Count; 
							}
						}
					}

					return simpleName;
				}
			}

			return null;
		}

		/// <summary>
		/// Joins the non-null identifier texts with dots and ignores any type arguments. A null
		/// name or a name with no identifiers gives an empty string, not null.
		/// </summary>
		public static string GetNamespaceName(this IQualifiedName qualifiedName) {
			var result = new StringBuilder();
			if (qualifiedName != null) {
				var identifiers = qualifiedName.Identifiers;
				if (identifiers != null) {
					foreach (var identifier in identifiers) {
						if (identifier != null) {
							if (result.Length > 0)
								result.Append(".");
							result.Append(identifier.Text);
						}
					}
				}
			}

			return result.ToString();
		}

		public static string GetTypeName(this ISimpleName simpleName) {
			if (simpleName != null) {
				// Some are defined with type arguments such as Func<...>
				if ((simpleName.TypeArguments != null) && (simpleName.TypeArguments.Count > 0)) return simpleName.Text + "`" + simpleName.TypeArguments.Count;

				// Otherwise use the text directly
				return simpleName.Text;
			}

			return null;
		}

		public static bool IsSystemVoid(this ITypeDefinition typeDef) {
			// Both names are compared with ==, so the match is ordinal and case-sensitive, unlike
			// the resolver-based comparisons below.
			return ((typeDef != null) && (typeDef.Name == "Void") && (typeDef.Namespace == "System"));
		}

		public static bool IsIdenticalSimpleNameAndTypeName(this IResolverResult result, ResolverData resolverData) {
			// Applies only to instance results, and only when the original request was a bare
			// SimpleName expression. For example, in "Color Color { get; }" a request for "Color"
			// could mean either the property or the type.
			if ((result != null) && (result.TypeIsInstance) && (resolverData != null) && (resolverData.OriginalRequest != null) && (resolverData.OriginalRequest.Expression != null) && (resolverData.OriginalRequest.Expression.Id == DotNetAstNodeId.SimpleName) && (resolverData.Resolver != null)) {
				// Only fields, properties, parameters and variables can share a name with their
				// type; methods and all other result kinds return false.
				switch (result.Kind) {
					case ResolverResultKind.TypeMember:
						var memberResult = result as ITypeMemberResolverResult;
						if ((memberResult == null) || (memberResult.Member == null)) return false;
						switch (memberResult.Member.Kind) {
							case TypeMemberDefinitionKind.Field:
							case TypeMemberDefinitionKind.Property:
								break;
							default:
								return false;
						}
						break;
					case ResolverResultKind.Parameter:
					case ResolverResultKind.Variable:
						break;
					default:
						return false;
				}

				// If the type is resolved, the result's name is compared with the type
				// definition's name. Otherwise it is compared with the text of a single-identifier
				// qualified name; a dotted type name such as A.Color never matches.
				var typeRef = result.Type;
				if (typeRef != null) {
					if (typeRef.IsTypeDefinition) {
						var typeDef = typeRef as ITypeDefinition;
						if (typeDef != null) return resolverData.Resolver.AreStringsEqual(typeDef.Name, result.Name);
					}

					if ((typeRef.QualifiedName != null) && (typeRef.QualifiedName.HasIdentifiers) && (typeRef.QualifiedName.Identifiers.Count == 1)) {
						var simpleName = typeRef.QualifiedName.Identifiers[0];
						if (simpleName != null) return resolverData.Resolver.AreStringsEqual(simpleName.Text, result.Name);
					}
				}
			}

			return false;
		}

		public static bool IsIdenticalSimpleNameAndTypeName(this ResolverScopeManager.IScopeItem scopeItem, ISimpleName simpleName, ResolverData resolverData) {
			if ((scopeItem != null) && (scopeItem.IsInstance == true) && (simpleName != null)) {
				var ast = simpleName as SimpleName;
				if ((ast != null) && (ast.Parent != null) && (ast.Parent.Id == DotNetAstNodeId.MemberAccess)) {
					var memberAccess = ast.Parent as MemberAccess;
					// The reference check requires the name to be on the left of the dot. In
					// Color.Red the name Color qualifies, but in x.Color it does not.
					if ((memberAccess != null) && (memberAccess.TargetExpression == simpleName)) {
						return scopeItem.IsIdenticalSimpleNameAndTypeName(resolverData);
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Follows the same rules as the IResolverResult overload, but takes the member from the
		/// scope item's BestMember and the name and type from the scope item itself.
		/// </summary>
		public static bool IsIdenticalSimpleNameAndTypeName(this ResolverScopeManager.IScopeItem scopeItem, ResolverData resolverData) {
			if ((scopeItem != null) && (scopeItem.IsInstance == true) && (resolverData != null) && (resolverData.Resolver != null)) {
				switch (scopeItem.Kind) {
					case ResolverResultKind.TypeMember:
						var memberScopeItem = scopeItem as ResolverScopeManager.TypeMemberScopeItem;
						if (memberScopeItem == null) return false;
						var member = memberScopeItem.BestMember;
						if (member == null) return false;
						switch (member.Kind) {
							case TypeMemberDefinitionKind.Field:
							case TypeMemberDefinitionKind.Property:
								break;
							default:
								return false;
						}
						break;
					case ResolverResultKind.Parameter:
					case ResolverResultKind.Variable:
						break;
					default:
						return false;
				}

				var typeRef = scopeItem.Type;
				if (typeRef != null) {
					if (typeRef.IsTypeDefinition) {
						var typeDef = typeRef as ITypeDefinition;
						if (typeDef != null) return resolverData.Resolver.AreStringsEqual(typeDef.Name, scopeItem.Name);
					}

					if ((typeRef.QualifiedName != null) && (typeRef.QualifiedName.HasIdentifiers) && (typeRef.QualifiedName.Identifiers.Count == 1)) {
						var simpleName = typeRef.QualifiedName.Identifiers[0];
						if (simpleName != null) return resolverData.Resolver.AreStringsEqual(simpleName.Text, scopeItem.Name);
					}
				}
			}
			return false;
		}

		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation.SimpleName.#ctor(System.String,QuaneniaSoftware.Text.Languages.DotNet.Reflection.IQualifiedName[])")]
		[SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "IEnumerable")]
		public static ITypeReference MakeEnumerable(this ITypeReference typeRef) {
			// The argument's qualified name becomes the sole type argument. For example, int
			// yields System.Collections.Generic.IEnumerable<int>.
			if (typeRef == null) throw new ArgumentNullException("typeRef");

			return Reflection.Implementation.TypeReference.Create(new Reflection.Implementation.QualifiedName(null, true, new ISimpleName[] {
				new Reflection.Implementation.SimpleName("System"),
				new Reflection.Implementation.SimpleName("Collections"),
				new Reflection.Implementation.SimpleName("Generic"),
				new Reflection.Implementation.SimpleName("IEnumerable", new IQualifiedName[] { typeRef.QualifiedName })
			}));
		}

		[SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "IGrouping")]
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation.SimpleName.#ctor(System.String,QuaneniaSoftware.Text.Languages.DotNet.Reflection.IQualifiedName[])")]
		public static ITypeReference MakeGrouping(this ITypeReference elementTypeRef, ITypeReference keyTypeRef) {
			if (elementTypeRef == null) throw new ArgumentNullException("elementTypeRef");
			if (keyTypeRef == null) throw new ArgumentNullException("keyTypeRef");

			// The key comes first in the type arguments, even though the parameter order is
			// element then key. For example, element Customer with key string yields
			// System.Linq.IGrouping<string, Customer>.
			return Reflection.Implementation.TypeReference.Create(new Reflection.Implementation.QualifiedName(null, true, new ISimpleName[] {
				new Reflection.Implementation.SimpleName("System"),
				new Reflection.Implementation.SimpleName("Linq"),
				new Reflection.Implementation.SimpleName("IGrouping", new IQualifiedName[] { keyTypeRef.QualifiedName, elementTypeRef.QualifiedName })
			}));
		}

		public static ITypeDefinition ToAnonymousFunctionDefinition(this AnonymousMethodExpression expression) {
			if (expression == null) return null;
			// The async flag is a bitwise test of the Modifiers flags; the parameters and
			// statements are passed to the definition unchanged.
			return new Reflection.Implementation.AnonymousFunctionDefinition((expression.Modifiers & Modifiers.Async) == Modifiers.Async, expression.Parameters, expression.Statements);
		}

		public static ITypeDefinition ToAnonymousFunctionDefinition(this LambdaExpression expression) {
			if (expression == null) return null;
			return new Reflection.Implementation.AnonymousFunctionDefinition((expression.Modifiers & Modifiers.Async) == Modifiers.Async, expression.Parameters, expression.Statements);
		}
	}
}
