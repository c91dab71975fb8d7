using System;
using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation;
using QuaneniaSoftware.Text.Parsing;
using Expression = QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.Expression;
using ParameterDefinition = QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation.ParameterDefinition;
using SimpleName = QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.SimpleName;
using TypeReference = QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation.TypeReference;
using VariableDefinition = QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation.VariableDefinition;

namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution.Implementation {

	/// <summary>
	/// The base class of the .NET resolvers: it finds the namespaces, types, members, variables and
	/// parameters that a name or an expression stands for, searching the project assembly and the
	/// assemblies it references through a <see cref="ResolverScopeManager"/>. A language derives from
	/// it to give its case sensitivity, constructor name, literal types and lookup rules.
	/// </summary>
	public abstract class ResolverBase : IResolver {

		private const string GlobalAlias = "global";

		private IProjectAssembly projectAssembly;

		/// <summary>
		/// Initializes a new instance of the <see cref="ResolverBase"/> class.
		/// </summary>
		/// <param name="projectAssembly">The project assembly names are resolved in.</param>
		protected ResolverBase(IProjectAssembly projectAssembly) {
			if (projectAssembly == null) throw new ArgumentNullException("projectAssembly");
			this.projectAssembly = projectAssembly;
		}

		#region Language rules

		/// <summary>
		/// Gets whether invoking a value invokes the default property of its type (VB <c>obj(0)</c>).
		/// </summary>
		public virtual bool CanResolveDefaultPropertyNames {
			get { return false; }
		}

		/// <summary>
		/// Gets whether a query expression without a select clause projects its range variable.
		/// </summary>
		public virtual bool CanResolveImplicitQueryExpressionProjections {
			get { return false; }
		}

		/// <summary>
		/// Gets whether an imported namespace makes its child namespaces available by their simple names.
		/// </summary>
		public virtual bool CanResolveImportedChildNamespaces {
			get { return false; }
		}

		/// <summary>
		/// Gets whether an import may name a type, making its nested types and static members available.
		/// </summary>
		public virtual bool CanResolveImportedTypes {
			get { return false; }
		}

		/// <summary>
		/// Gets whether the members of standard modules are available without the module name.
		/// </summary>
		public virtual bool CanResolveStandardModules {
			get { return false; }
		}

		/// <summary>
		/// Gets whether the type parameters of a type are found before its nested types of the same name.
		/// </summary>
		public virtual bool CanResolveTypeParametersBeforeNestedTypes {
			get { return true; }
		}

		/// <summary>
		/// Gets whether a qualified name may start with an alias (<c>alias::Name</c>).
		/// </summary>
		public virtual bool CanUseQualifiedNameAliases {
			get { return true; }
		}

		/// <summary>
		/// Returns the type of an integer literal from its text and suffix.
		/// </summary>
		/// <param name="stringValue">The text of the literal.</param>
		/// <returns>The type of the literal.</returns>
		protected virtual Type GetIntegerType(string stringValue) {
			if (!String.IsNullOrEmpty(stringValue)) {
				if ((stringValue.EndsWith("UL", StringComparison.OrdinalIgnoreCase)) || (stringValue.EndsWith("LU", StringComparison.OrdinalIgnoreCase)))
					return typeof(System.UInt64);
				if (stringValue.EndsWith("U", StringComparison.OrdinalIgnoreCase))
					return typeof(System.UInt32);
				if (stringValue.EndsWith("L", StringComparison.OrdinalIgnoreCase))
					return typeof(System.Int64);
			}
			return typeof(System.Int32);
		}

		/// <summary>
		/// Returns the type of a real literal from its text and suffix.
		/// </summary>
		/// <param name="stringValue">The text of the literal.</param>
		/// <returns>The type of the literal.</returns>
		protected virtual Type GetRealType(string stringValue) {
			if (!String.IsNullOrEmpty(stringValue)) {
				if (stringValue.EndsWith("F", StringComparison.OrdinalIgnoreCase))
					return typeof(System.Single);
				if (stringValue.EndsWith("M", StringComparison.OrdinalIgnoreCase))
					return typeof(System.Decimal);
			}
			return typeof(System.Double);
		}

		/// <summary>
		/// Gets the name instance constructors are looked up under.
		/// </summary>
		public virtual string InstanceConstructorName {
			get { return ".ctor"; }
		}

		/// <summary>
		/// Gets whether names are compared case-sensitively.
		/// </summary>
		public virtual bool IsCaseSensitive {
			get { return true; }
		}

		#endregion

		/// <summary>
		/// Compares two names by the case sensitivity of the language.
		/// </summary>
		/// <param name="x">The first name.</param>
		/// <param name="y">The second name.</param>
		/// <returns><c>true</c> if the names are equal; otherwise, <c>false</c>.</returns>
		public bool AreStringsEqual(string x, string y) {
			return (String.Compare(x, y, this.IsCaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase) == 0);
		}

		/// <summary>
		/// Gets the project assembly names are resolved in.
		/// </summary>
		public IProjectAssembly ProjectAssembly {
			get { return this.projectAssembly; }
		}

		#region Resolution entry points

		/// <summary>
		/// Resolves the expression of a request; for a context of kind
		/// <see cref="DotNetContextKind.SelfAndSiblings"/>, lists the members of what the expression
		/// stands for, or the members in scope when there is no expression.
		/// </summary>
		/// <param name="request">The request, whose context (if any) gives the containing AST node.</param>
		/// <returns>The results; empty when nothing matches.</returns>
		public IResolverResultSet Resolve(IResolverRequest request) {
			if (request == null) throw new ArgumentNullException("request");

			ResolverData resolverData = new ResolverData(this, request);
			IAstNode containingAstNode = (request.Context != null ? request.Context.ContainingAstNode : null);
			ResolverScopeManager scopeManager = new ResolverScopeManager(resolverData, new ResolverScopeManager.ScopeContext(containingAstNode));
			bool listsMembers = ((request.Context != null) && (request.Context.Kind == DotNetContextKind.SelfAndSiblings));

			if ((request.Expression != null) && (this.ResolveExpression(scopeManager, request.Expression)))
				return (listsMembers ? scopeManager.CreateResultSetForScopeMembers(request.Context.Location) : scopeManager.CreateResultSet());
			if ((request.Expression == null) && (listsMembers))
				return scopeManager.CreateResultSetForContextMembers(request.Context.Location);

			return new ResolverResultSet();
		}

		/// <summary>
		/// Resolves an expression, leaving what it stands for in the scope manager.
		/// </summary>
		/// <param name="scopeManager">The scope manager.</param>
		/// <param name="expression">The expression.</param>
		/// <returns><c>true</c> if the expression resolved; otherwise, <c>false</c>.</returns>
		internal bool ResolveExpression(ResolverScopeManager scopeManager, Expression expression) {
			if (expression == null) return false;

			SimpleName simpleName = expression as SimpleName;
			if (simpleName != null)
				return this.ResolveSimpleName(scopeManager, simpleName, true);

			MemberAccess memberAccess = expression as MemberAccess;
			if (memberAccess != null)
				return this.ResolveMemberAccess(scopeManager, memberAccess);

			InvocationExpression invocation = expression as InvocationExpression;
			if (invocation != null) {
				if (!this.ResolveExpression(scopeManager, invocation.TargetExpression)) return false;
				int argumentCount = (invocation.HasArguments ? invocation.Arguments.Count : 0);
				return scopeManager.FindTypeMemberInvocation(members => ResolverBase.SortOverloads(members, argumentCount));
			}

			ObjectCreationExpression objectCreation = expression as ObjectCreationExpression;
			if (objectCreation != null) {
				if (!this.ResolveQualifiedName(scopeManager, objectCreation.Type)) return false;
				scopeManager.SetTypeScopeIsInstance(true);
				return true;
			}

			CastExpression cast = expression as CastExpression;
			if (cast != null) {
				if (!this.ResolveQualifiedName(scopeManager, cast.Type)) return false;
				scopeManager.SetTypeScopeIsInstance(true);
				return true;
			}

			ParenthesizedExpression parenthesized = expression as ParenthesizedExpression;
			if (parenthesized != null)
				return this.ResolveExpression(scopeManager, parenthesized.ChildExpression);

			if (expression is InstanceExpression) {
				ITypeDefinition contextTypeDef = scopeManager.GetContextTypeDefinition();
				if (contextTypeDef == null) return false;
				scopeManager.InitializeTypeScope(contextTypeDef);
				scopeManager.SetTypeScopeIsInstance(true);
				return true;
			}

			LiteralExpression literal = expression as LiteralExpression;
			if (literal != null) {
				switch (literal.Kind) {
					case LiteralExpressionKind.BooleanFalse:
					case LiteralExpressionKind.BooleanTrue:
						return scopeManager.InitializeNativeTypeScope("Boolean", true);
					case LiteralExpressionKind.Character:
						return scopeManager.InitializeNativeTypeScope("Char", true);
					case LiteralExpressionKind.String:
						return scopeManager.InitializeNativeTypeScope("String", true);
					case LiteralExpressionKind.Integer:
					case LiteralExpressionKind.HexInteger:
						return scopeManager.InitializeNativeTypeScope(this.GetIntegerType(literal.StringValue).Name, true);
					case LiteralExpressionKind.Real:
						return scopeManager.InitializeNativeTypeScope(this.GetRealType(literal.StringValue).Name, true);
				}
				return false;
			}

			return false;
		}

		/// <summary>
		/// Resolves a member access: the target first, then the name among the namespaces, nested
		/// types and members of what the target stands for.
		/// </summary>
		private bool ResolveMemberAccess(ResolverScopeManager scopeManager, MemberAccess memberAccess) {
			if (memberAccess.Name == null) return false;

			if ((memberAccess.Kind == MemberAccessKind.Global) || ((this.CanUseQualifiedNameAliases) && (memberAccess.Alias == GlobalAlias))) {
				scopeManager.InitializeGlobalNamespaceScope();
				return (scopeManager.FindNestedNamespace(memberAccess.Name.Text) || scopeManager.FindType(memberAccess.Name));
			}
			if (!String.IsNullOrEmpty(memberAccess.Alias)) {
				if (!this.ResolveAlias(scopeManager, memberAccess.Alias)) return false;
				return (scopeManager.FindNestedNamespace(memberAccess.Name.Text) || scopeManager.FindType(memberAccess.Name));
			}

			if (!this.ResolveExpression(scopeManager, memberAccess.TargetExpression)) return false;
			return (scopeManager.FindNestedNamespace(memberAccess.Name.Text) || scopeManager.FindType(memberAccess.Name) || scopeManager.FindTypeMember(memberAccess.Name, true, null));
		}

		/// <summary>
		/// Puts the overloads whose parameter count fits the argument count first.
		/// </summary>
		private static IList<ITypeMemberDefinition> SortOverloads(IEnumerable<ITypeMemberDefinition> members, int argumentCount) {
			if (members == null) return null;
			return members.OrderBy(m => ResolverBase.FitsArgumentCount(m, argumentCount) ? 0 : 1).ToList();
		}

		private static bool FitsArgumentCount(ITypeMemberDefinition member, int argumentCount) {
			IParameterDefinitionCollection parameters = member.Parameters;
			int count = (parameters != null ? parameters.Count : 0);
			if (member.IsExtension && (member.DeclaringType != null) && (count > 0)) count--;
			if (count == argumentCount) return true;
			if ((count > 0) && (parameters[parameters.Count - 1].IsParameterArray) && (argumentCount >= count - 1)) return true;
			int required = (parameters != null ? parameters.Count(p => !p.IsOptional && !p.IsParameterArray) : 0);
			return ((argumentCount >= required) && (argumentCount <= count));
		}

		#endregion

		#region Names

		/// <summary>
		/// Resolves a simple name: local variables and parameters, then members of the containing
		/// types, then type parameters, types and namespaces.
		/// </summary>
		/// <param name="scopeManager">The scope manager.</param>
		/// <param name="simpleName">The name.</param>
		/// <param name="includeValues">Whether variables, parameters and members are searched, as for a name used as an expression.</param>
		/// <returns><c>true</c> if the name resolved; otherwise, <c>false</c>.</returns>
		private bool ResolveSimpleName(ResolverScopeManager scopeManager, ISimpleName simpleName, bool includeValues) {
			if ((simpleName == null) || (String.IsNullOrEmpty(simpleName.Text))) return false;

			if (includeValues) {
				// Variables and parameters declared in the AST context
				ResolverResultSet localResults = new ResolverResultSet();
				this.CollectDefinitionsFromAstContext(scopeManager, localResults);
				foreach (IResolverResult localResult in localResults.Results) {
					if (!this.AreStringsEqual(localResult.Name, simpleName.Text)) continue;

					IParameterResolverResult parameterResult = localResult as IParameterResolverResult;
					if (parameterResult != null) {
						scopeManager.InitializeParameterScope(parameterResult.Parameter);
						return true;
					}
					IVariableResolverResult variableResult = localResult as IVariableResolverResult;
					if (variableResult != null) {
						ITypeDefinition variableTypeDef = this.ResolveToTypeDefinition(scopeManager, (ITypeDefinition)null, variableResult.Variable.Type);
						if (variableTypeDef != null) scopeManager.InitializeTypeScope(variableTypeDef);
						scopeManager.InitializeVariableScope(variableResult.Variable.Name, variableTypeDef != null, variableResult.Variable.DeclaringMember, variableResult.Variable.IsRangeVariable);
						return true;
					}
				}

				// Members of the containing types, innermost first
				for (ITypeDefinition typeDef = scopeManager.GetContextTypeDefinition(); typeDef != null; typeDef = typeDef.DeclaringType) {
					ResolverScopeManager memberScopeManager = scopeManager.Clone();
					memberScopeManager.InitializeTypeScope(typeDef);
					memberScopeManager.SetTypeScopeIsInstance(null);
					if (memberScopeManager.FindTypeMember(simpleName, false, null)) {
						scopeManager.CopyResultsFrom(memberScopeManager);
						return true;
					}
				}
			}

			if (this.ResolveTypeOrNamespaceName(scopeManager, simpleName))
				return true;

			// Members of standard modules in the namespaces in scope
			if (includeValues && this.CanResolveStandardModules) {
				foreach (string namespaceName in this.GetContextNamespaceNames(scopeManager)) {
					ResolverScopeManager moduleScopeManager = scopeManager.Clone();
					if (this.InitializeNamespaceScope(moduleScopeManager, namespaceName) && (moduleScopeManager.FindStandardModuleMember(simpleName))) {
						scopeManager.CopyResultsFrom(moduleScopeManager);
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Resolves a simple name that starts a type or namespace name: type parameters and nested
		/// types of the containing types, types in the containing namespaces and their imports, then
		/// root namespaces and types.
		/// </summary>
		private bool ResolveTypeOrNamespaceName(ResolverScopeManager scopeManager, ISimpleName simpleName) {
			ResolverScopeManager.ScopeContext context = scopeManager.Context;

			// Type parameters of the containing member
			ITypeMemberDefinition contextMemberDef = (context != null ? context.ContainingTypeMemberDefinition : null);
			if (contextMemberDef != null) {
				ResolverScopeManager memberScopeManager = scopeManager.Clone();
				memberScopeManager.InitializeTypeMemberScope(contextMemberDef);
				if (memberScopeManager.FindTypeParameter(simpleName.Text)) {
					scopeManager.CopyResultsFrom(memberScopeManager);
					return true;
				}
			}

			// Type parameters and nested types of the containing types
			for (ITypeDefinition typeDef = scopeManager.GetContextTypeDefinition(); typeDef != null; typeDef = typeDef.DeclaringType) {
				ResolverScopeManager typeScopeManager = scopeManager.Clone();
				typeScopeManager.InitializeTypeScope(typeDef);
				bool found = (this.CanResolveTypeParametersBeforeNestedTypes
					? (typeScopeManager.FindTypeParameter(simpleName.Text) || typeScopeManager.FindType(simpleName))
					: (typeScopeManager.FindType(simpleName) || typeScopeManager.FindTypeParameter(simpleName.Text)));
				if (found) {
					scopeManager.CopyResultsFrom(typeScopeManager);
					return true;
				}
			}

			// Types and child namespaces of the containing namespaces, innermost first, each
			// followed by what its imports bring in
			INamespaceDeclaration namespaceDecl = this.GetContextNamespaceDeclaration(scopeManager);
			foreach (string namespaceName in this.GetContextNamespaceNames(scopeManager)) {
				ResolverScopeManager namespaceScopeManager = scopeManager.Clone();
				if (this.InitializeNamespaceScope(namespaceScopeManager, namespaceName) && (namespaceScopeManager.FindType(simpleName) || ((namespaceName.Length > 0) && namespaceScopeManager.FindNestedNamespace(simpleName.Text)))) {
					scopeManager.CopyResultsFrom(namespaceScopeManager);
					return true;
				}

				// The imports of the declaration of this namespace
				while ((namespaceDecl != null) && (namespaceDecl.FullName ?? string.Empty).Length > namespaceName.Length)
					namespaceDecl = namespaceDecl.Parent;
				if ((namespaceDecl != null) && this.AreStringsEqual(namespaceDecl.FullName ?? string.Empty, namespaceName)) {
					if (this.ResolveFromImports(scopeManager, namespaceDecl, simpleName))
						return true;
				}
			}

			// Root namespaces and types of the global namespace
			scopeManager.InitializeGlobalNamespaceScope();
			return (scopeManager.FindNestedNamespace(simpleName.Text) || scopeManager.FindType(simpleName));
		}

		/// <summary>
		/// Resolves a simple name through the aliased and plain using directives of a namespace declaration.
		/// </summary>
		private bool ResolveFromImports(ResolverScopeManager scopeManager, INamespaceDeclaration namespaceDecl, ISimpleName simpleName) {
			if (namespaceDecl.AliasedUsingDirectives != null) {
				foreach (IAliasedUsingDirective aliasedUsingDirective in namespaceDecl.AliasedUsingDirectives) {
					if ((aliasedUsingDirective != null) && (!simpleName.HasTypeArguments) && (this.AreStringsEqual(aliasedUsingDirective.Alias, simpleName.Text))) {
						ResolverScopeManager aliasScopeManager = scopeManager.Clone();
						if (this.ResolveGlobalQualifiedName(aliasScopeManager, aliasedUsingDirective.Name)) {
							scopeManager.CopyResultsFrom(aliasScopeManager);
							return true;
						}
					}
				}
			}

			if (namespaceDecl.UsingDirectives != null) {
				foreach (IUsingDirective usingDirective in namespaceDecl.UsingDirectives) {
					if ((usingDirective == null) || (usingDirective is IAliasedUsingDirective)) continue;

					ResolverScopeManager importScopeManager = scopeManager.Clone();
					if (!this.ResolveGlobalQualifiedName(importScopeManager, usingDirective.Name)) continue;

					// A type found through an import; the import itself may name a type where the
					// language allows it, whose nested types then come into scope
					if (importScopeManager.FindType(simpleName) || (this.CanResolveImportedChildNamespaces && importScopeManager.FindNestedNamespace(simpleName.Text))) {
						scopeManager.CopyResultsFrom(importScopeManager);
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Resolves the alias of an aliased name (<c>alias::Name</c>) through the aliased using directives in scope.
		/// </summary>
		private bool ResolveAlias(ResolverScopeManager scopeManager, string alias) {
			for (INamespaceDeclaration namespaceDecl = this.GetContextNamespaceDeclaration(scopeManager); namespaceDecl != null; namespaceDecl = namespaceDecl.Parent) {
				if (namespaceDecl.AliasedUsingDirectives == null) continue;
				foreach (IAliasedUsingDirective aliasedUsingDirective in namespaceDecl.AliasedUsingDirectives) {
					if ((aliasedUsingDirective != null) && (this.AreStringsEqual(aliasedUsingDirective.Alias, alias)))
						return this.ResolveGlobalQualifiedName(scopeManager, aliasedUsingDirective.Name);
				}
			}
			return false;
		}

		/// <summary>
		/// Resolves a qualified name that starts at the global namespace, as the names of using directives do.
		/// </summary>
		private bool ResolveGlobalQualifiedName(ResolverScopeManager scopeManager, IQualifiedName qualifiedName) {
			if ((qualifiedName == null) || (!qualifiedName.HasIdentifiers)) return false;

			scopeManager.InitializeGlobalNamespaceScope();
			foreach (ISimpleName identifier in qualifiedName.Identifiers) {
				if (!(scopeManager.FindNestedNamespace(identifier.Text) || scopeManager.FindType(identifier)))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Resolves a qualified name as a type or namespace name in the context of the scope manager.
		/// </summary>
		/// <param name="scopeManager">The scope manager, which holds what the name stands for on success.</param>
		/// <param name="qualifiedName">The qualified name.</param>
		/// <returns><c>true</c> if the name resolved; otherwise, <c>false</c>.</returns>
		internal bool ResolveQualifiedName(ResolverScopeManager scopeManager, IQualifiedName qualifiedName) {
			if ((scopeManager == null) || (qualifiedName == null) || (!qualifiedName.HasIdentifiers)) return false;

			IList<ISimpleName> identifiers = qualifiedName.Identifiers;
			bool result;
			if ((qualifiedName.IsGlobal) || ((this.CanUseQualifiedNameAliases) && (qualifiedName.Alias == GlobalAlias))) {
				scopeManager.InitializeGlobalNamespaceScope();
				result = (scopeManager.FindNestedNamespace(identifiers[0].Text) || scopeManager.FindType(identifiers[0]));
			}
			else if (!String.IsNullOrEmpty(qualifiedName.Alias)) {
				result = (this.ResolveAlias(scopeManager, qualifiedName.Alias) && (scopeManager.FindNestedNamespace(identifiers[0].Text) || scopeManager.FindType(identifiers[0])));
			}
			else
				result = this.ResolveTypeOrNamespaceName(scopeManager, identifiers[0]);

			for (int i = 1; (result) && (i < identifiers.Count); i++)
				result = (scopeManager.FindNestedNamespace(identifiers[i].Text) || scopeManager.FindType(identifiers[i]));

			if ((result) && ((qualifiedName.PointerLevel > 0) || (qualifiedName.HasArrayRankSpecifiers)))
				scopeManager.SetTypeScopePointerLevelAndArrayRanks(qualifiedName.PointerLevel, qualifiedName.ArrayRankSpecifiers);

			return result;
		}

		#endregion

		#region Types

		/// <summary>
		/// Returns the type definition a type reference stands for, seen from a type.
		/// </summary>
		/// <param name="scopeManager">The scope manager of the request.</param>
		/// <param name="contextTypeDef">The type the reference appears in, or <c>null</c> for the scope manager's own context.</param>
		/// <param name="typeRef">The type reference.</param>
		/// <returns>The <see cref="ITypeDefinition"/>, or <c>null</c> if the reference does not resolve.</returns>
		internal ITypeDefinition ResolveToTypeDefinition(ResolverScopeManager scopeManager, ITypeDefinition contextTypeDef, ITypeReference typeRef) {
			if ((scopeManager == null) || (typeRef == null)) return null;

			ITypeDefinition typeDef = typeRef as ITypeDefinition;
			if (typeDef != null) return typeDef;

			IQualifiedName qualifiedName = typeRef.QualifiedName;
			if (qualifiedName == null) return null;

			IDictionary<IQualifiedName, ITypeDefinition> cache = null;
			if (contextTypeDef != null) {
				if (!scopeManager.ResolverData.QualifiedNameCache.TryGetValue(contextTypeDef, out cache)) {
					cache = new Dictionary<IQualifiedName, ITypeDefinition>();
					scopeManager.ResolverData.QualifiedNameCache[contextTypeDef] = cache;
				}
				if (cache.TryGetValue(qualifiedName, out typeDef)) return typeDef;
			}

			ResolverScopeManager typeScopeManager = (contextTypeDef != null ? scopeManager.Clone(contextTypeDef) : scopeManager.Clone());
			typeDef = null;
			if (this.ResolveQualifiedName(typeScopeManager, qualifiedName))
				typeDef = ResolverBase.GetResultTypeDefinition(typeScopeManager);

			if (cache != null) cache[qualifiedName] = typeDef;
			return typeDef;
		}

		/// <summary>
		/// Returns the type definition a type reference stands for, seen from a type member.
		/// </summary>
		/// <param name="scopeManager">The scope manager of the request.</param>
		/// <param name="contextMemberDef">The member the reference appears in, or <c>null</c> for the scope manager's own context.</param>
		/// <param name="typeRef">The type reference.</param>
		/// <returns>The <see cref="ITypeDefinition"/>, or <c>null</c> if the reference does not resolve.</returns>
		internal ITypeDefinition ResolveToTypeDefinition(ResolverScopeManager scopeManager, ITypeMemberDefinition contextMemberDef, ITypeReference typeRef) {
			if ((scopeManager == null) || (typeRef == null)) return null;

			ITypeDefinition typeDef = typeRef as ITypeDefinition;
			if (typeDef != null) return typeDef;

			if ((contextMemberDef != null) && (contextMemberDef.TypeParameters != null) && (contextMemberDef.TypeParameters.Count > 0)) {
				// The member's own type parameters come first
				ResolverScopeManager memberScopeManager = scopeManager.Clone(contextMemberDef);
				if (this.ResolveQualifiedName(memberScopeManager, typeRef.QualifiedName))
					return ResolverBase.GetResultTypeDefinition(memberScopeManager);
				return null;
			}

			return this.ResolveToTypeDefinition(scopeManager, (contextMemberDef != null ? contextMemberDef.DeclaringType : null), typeRef);
		}

		/// <summary>
		/// Returns the type of the value of an expression.
		/// </summary>
		/// <param name="scopeManager">The scope manager of the request.</param>
		/// <param name="expression">The expression.</param>
		/// <returns>The <see cref="ITypeDefinition"/>, or <c>null</c> if the expression does not resolve to a value.</returns>
		internal ITypeDefinition ResolveToTypeDefinition(ResolverScopeManager scopeManager, Expression expression) {
			if ((scopeManager == null) || (expression == null)) return null;

			Tuple<ITypeDefinition, ITypeDefinition> cached;
			ITypeDefinition contextTypeDef = scopeManager.GetContextTypeDefinition();
			if ((scopeManager.ResolverData.ResolvedExpressionCache.TryGetValue(expression, out cached)) && (cached.Item1 == contextTypeDef))
				return cached.Item2;

			ITypeDefinition result = null;
			ResolverScopeManager expressionScopeManager = scopeManager.Clone();
			if (this.ResolveExpression(expressionScopeManager, expression)) {
				expressionScopeManager.InitializeReturnTypeScope();
				result = ResolverBase.GetResultTypeDefinition(expressionScopeManager);
			}

			scopeManager.ResolverData.ResolvedExpressionCache[expression] = Tuple.Create(contextTypeDef, result);
			return result;
		}

		/// <summary>
		/// Returns the first type definition among the results of a scope manager.
		/// </summary>
		private static ITypeDefinition GetResultTypeDefinition(ResolverScopeManager scopeManager) {
			foreach (IResolverResult result in scopeManager.CreateResultSet().Results) {
				ITypeResolverResult typeResult = result as ITypeResolverResult;
				if (typeResult != null) {
					ITypeDefinition typeDef = typeResult.Type as ITypeDefinition;
					if (typeDef != null) return typeDef;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns a type followed by all the types it inherits from or implements, nearest first,
		/// each once; for a type parameter, its constraint types.
		/// </summary>
		/// <param name="scopeManager">The scope manager of the request.</param>
		/// <param name="contextTypeDef">The type the hierarchy is seen from.</param>
		/// <param name="typeDef">The type.</param>
		/// <returns>The type and its base types.</returns>
		internal IEnumerable<ITypeDefinition> GetTypeDefinitionInheritanceHierarchy(ResolverScopeManager scopeManager, ITypeDefinition contextTypeDef, ITypeDefinition typeDef) {
			if (typeDef == null) return new ITypeDefinition[0];

			List<ITypeDefinition> result;
			IDictionary<ITypeDefinition, List<ITypeDefinition>> cache = scopeManager.ResolverData.TypeInheritanceCache;
			if (cache.TryGetValue(typeDef, out result)) return result;

			result = new List<ITypeDefinition>();
			result.Add(typeDef);
			// Cached before the walk so a cyclic declaration ends instead of recursing
			cache[typeDef] = result;

			for (int index = 0; index < result.Count; index++) {
				ITypeDefinition currentTypeDef = result[index];
				ITypeReferenceCollection baseTypes = currentTypeDef.BaseTypes;
				if (baseTypes == null) continue;

				foreach (ITypeReference baseTypeRef in baseTypes) {
					ITypeDefinition baseTypeDef = this.ResolveToTypeDefinition(scopeManager, currentTypeDef, baseTypeRef);
					if ((baseTypeDef != null) && (!result.Any(t => scopeManager.IsSame(t, baseTypeDef) == ResolverTypeDefinitionEquality.Same)))
						result.Add(baseTypeDef);
				}
			}

			return result;
		}

		#endregion

		#region AST context

		/// <summary>
		/// Adds the parameters and local variables declared before the offset of the request's context
		/// (or before the containing AST node when there is none), innermost first, as parameter and
		/// variable results.
		/// </summary>
		/// <param name="scopeManager">The scope manager.</param>
		/// <param name="result">The result set to add to.</param>
		internal void CollectDefinitionsFromAstContext(ResolverScopeManager scopeManager, ResolverResultSet result) {
			if ((scopeManager == null) || (result == null) || (scopeManager.Context == null)) return;

			IAstNode contextNode = scopeManager.Context.ContainingAstNode;
			if (contextNode == null) return;

			IDotNetContext requestContext = scopeManager.ResolverData.OriginalRequest.Context;
			int offset = (requestContext != null ? requestContext.SnapshotOffset.Offset : (contextNode.StartOffset ?? 0));
			ITypeMemberDefinition declaringMember = scopeManager.Context.ContainingTypeMemberDefinition;
			HashSet<string> names = new HashSet<string>(this.IsCaseSensitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase);

			for (IAstNode node = contextNode; node != null; node = node.Parent) {
				// Local variables declared earlier in an enclosing node
				if (node.HasChildren) {
					foreach (IAstNode child in node.Children) {
						LocalVariableDeclaration localDecl = child as LocalVariableDeclaration;
						if ((localDecl == null) || (!localDecl.HasDeclarators) || ((localDecl.StartOffset ?? 0) > offset)) continue;

						foreach (VariableDeclarator declarator in localDecl.Declarators) {
							if ((declarator == null) || (declarator.Name == null) || (!names.Add(declarator.Name.Text))) continue;
							ITypeReference typeRef = (declarator.Type != null ? TypeReference.Create(declarator.Type) : null);
							result.Results.Add(new VariableResolverResult(new VariableDefinition(typeRef, declarator.Name.Text, declaringMember, false)));
						}
					}
				}

				// Parameters of an enclosing member or anonymous function
				IList<ParameterDeclaration> parameters = ResolverBase.GetParameterDeclarations(node);
				if (parameters != null) {
					foreach (ParameterDeclaration parameterDecl in parameters) {
						if ((parameterDecl == null) || (parameterDecl.Name == null) || (!names.Add(parameterDecl.Name.Text))) continue;
						ParameterDefinition parameterDef = new ParameterDefinition() {
							declaringMember = declaringMember,
							name = parameterDecl.Name.Text,
							type = (parameterDecl.Type != null ? TypeReference.Create(parameterDecl.Type) : null)
						};
						result.Results.Add(new ParameterResolverResult(parameterDef));
					}
				}

				if ((node is TypeDeclaration) || (node is Ast.Implementation.NamespaceDeclaration)) break;
			}
		}

		private static IList<ParameterDeclaration> GetParameterDeclarations(IAstNode node) {
			MethodDeclaration methodDecl = node as MethodDeclaration;
			if (methodDecl != null) return (methodDecl.HasParameters ? methodDecl.Parameters : null);
			ConstructorDeclaration constructorDecl = node as ConstructorDeclaration;
			if (constructorDecl != null) return (constructorDecl.HasParameters ? constructorDecl.Parameters : null);
			OperatorDeclaration operatorDecl = node as OperatorDeclaration;
			if (operatorDecl != null) return (operatorDecl.HasParameters ? operatorDecl.Parameters : null);
			LambdaExpression lambda = node as LambdaExpression;
			if (lambda != null) return (lambda.HasParameters ? lambda.Parameters : null);
			AnonymousMethodExpression anonymousMethod = node as AnonymousMethodExpression;
			if (anonymousMethod != null) return (anonymousMethod.HasParameters ? anonymousMethod.Parameters : null);
			return null;
		}

		/// <summary>
		/// Returns the namespace declaration of the context, from the containing type or the context itself.
		/// </summary>
		private INamespaceDeclaration GetContextNamespaceDeclaration(ResolverScopeManager scopeManager) {
			ITypeDefinition contextTypeDef = scopeManager.GetContextTypeDefinition();
			for (ITypeDefinition typeDef = contextTypeDef; typeDef != null; typeDef = typeDef.DeclaringType) {
				if (typeDef.NamespaceDeclaration != null) return typeDef.NamespaceDeclaration;
			}
			return (scopeManager.Context != null ? scopeManager.Context.ContainingNamespaceDeclaration : null);
		}

		/// <summary>
		/// Returns the full names of the namespaces containing the context, innermost first, ending
		/// with the global namespace (an empty name).
		/// </summary>
		private IEnumerable<string> GetContextNamespaceNames(ResolverScopeManager scopeManager) {
			string namespaceName = null;
			INamespaceDeclaration namespaceDecl = this.GetContextNamespaceDeclaration(scopeManager);
			if (namespaceDecl != null)
				namespaceName = namespaceDecl.FullName;
			else {
				ITypeDefinition contextTypeDef = scopeManager.GetContextTypeDefinition();
				while ((contextTypeDef != null) && (contextTypeDef.DeclaringType != null)) contextTypeDef = contextTypeDef.DeclaringType;
				if (contextTypeDef != null) namespaceName = contextTypeDef.Namespace;
			}

			List<string> result = new List<string>();
			while (!String.IsNullOrEmpty(namespaceName)) {
				result.Add(namespaceName);
				int index = namespaceName.LastIndexOf('.');
				namespaceName = (index > 0 ? namespaceName.Substring(0, index) : null);
			}
			result.Add(string.Empty);
			return result;
		}

		/// <summary>
		/// Sets the scope manager to a namespace by its full name.
		/// </summary>
		private bool InitializeNamespaceScope(ResolverScopeManager scopeManager, string namespaceName) {
			scopeManager.InitializeGlobalNamespaceScope();
			if (!String.IsNullOrEmpty(namespaceName)) {
				foreach (string part in namespaceName.Split('.')) {
					if (!scopeManager.FindNestedNamespace(part)) return false;
				}
			}
			return true;
		}

		#endregion

	}
}
