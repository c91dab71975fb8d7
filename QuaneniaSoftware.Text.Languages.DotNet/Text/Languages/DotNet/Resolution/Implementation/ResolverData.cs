/*
 * Holds the state shared by one resolution run: the assemblies to search, each paired with a scope
 * item for its global namespace, and several caches keyed by namespace declarations, type
 * definitions, expressions and type declarations. The constructor fills the assembly list once,
 * putting the resolver's project assembly first and then the usable references in collection
 * order. Each cache starts null and is created on its first property read, so a run that never
 * touches a cache allocates nothing for it. No code here clears or bounds the caches, so entries
 * last as long as this object.
 */
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution.Implementation
{

	/// <summary>
	/// Pairs an assembly with a namespace scope item that is built once, at construction, from the
	/// assembly's global namespace.
	/// </summary>
	internal class ResolverAssemblyData
	{

		private IAssembly assembly;
		private ResolverScopeManager.IScopeItem globalNamespaceScope;

		public IAssembly Assembly => assembly;

		public ResolverScopeManager.IScopeItem GlobalNamespaceScope => globalNamespaceScope;

		public ResolverAssemblyData(IProjectAssembly assembly)
		{
			if (assembly == null)
				throw new ArgumentNullException(nameof(assembly));

			this.assembly = assembly;
			this.globalNamespaceScope = new ResolverScopeManager.NamespaceScopeItem(assembly.GlobalNamespace);
		}

		/// <summary>
		/// ResolverData only passes references whose Assembly is non-null, so the scope item below
		/// always has an assembly to read from.
		/// </summary>
		public ResolverAssemblyData(IProjectAssemblyReference assemblyRef)
		{
			if (assemblyRef == null)
				throw new ArgumentNullException(nameof(assemblyRef));

			this.assembly = assemblyRef.Assembly;
			this.globalNamespaceScope = new ResolverScopeManager.NamespaceScopeItem(assembly.GlobalNamespace);
		}

		public override string ToString()
		{
			// Delegates to the wrapped assembly, so debugger and log output show the assembly
			// rather than this wrapper.
			return this.assembly.ToString();
		}

	}

	internal class ResolverData
	{

		private IList<ResolverAssemblyData> assemblies;
		/// <summary>
		/// Maps each namespace declaration to a set of simple names; a HashSet keeps each name once
		/// per declaration.
		/// </summary>
		private IDictionary<INamespaceDeclaration, System.Collections.Generic.HashSet<ISimpleName>> namespaceDeclarationExcludesSimpleNameCache;
		private IResolverRequest originalRequest;
		/// <summary>
		/// Two-level cache: the outer key is a type definition, and the inner map takes a qualified
		/// name to the type definition it resolved to.
		/// </summary>
		private IDictionary<ITypeDefinition, IDictionary<IQualifiedName, ITypeDefinition>> qualifiedNameCache;
		/// <summary>
		/// Each expression maps to a pair of type definitions; both are stored together so one
		/// lookup returns them.
		/// </summary>
		private IDictionary<Expression, Tuple<ITypeDefinition, ITypeDefinition>> resolvedExpressionCache;
		private IDictionary<TypeDeclaration, ITypeDefinition> resolvedTypeDeclarationCache;
		private ResolverBase resolver;
		private IDictionary<ITypeDefinition, System.Collections.Generic.List<ITypeDefinition>> typeInheritanceCache;

		public IList<ResolverAssemblyData> Assemblies => this.assemblies;

		public IDictionary<INamespaceDeclaration, System.Collections.Generic.HashSet<ISimpleName>> NamespaceDeclarationExcludesSimpleNameCache
		{
			get
			{
				// The same lazy pattern is used for every cache property below: the field stays
				// null until the first read, and every later read returns that same instance.
				if (this.namespaceDeclarationExcludesSimpleNameCache == null)
					this.namespaceDeclarationExcludesSimpleNameCache = new Dictionary<INamespaceDeclaration, HashSet<ISimpleName>>();
				return this.namespaceDeclarationExcludesSimpleNameCache;
			}
		}

		public IResolverRequest OriginalRequest => this.originalRequest;

		public IDictionary<ITypeDefinition, IDictionary<IQualifiedName, ITypeDefinition>> QualifiedNameCache
		{
			get
			{
				if (this.qualifiedNameCache == null)
					this.qualifiedNameCache = new Dictionary<ITypeDefinition, IDictionary<IQualifiedName, ITypeDefinition>>();
				return this.qualifiedNameCache;
			}
		}

		public IDictionary<Expression, Tuple<ITypeDefinition, ITypeDefinition>> ResolvedExpressionCache
		{
			get
			{
				if (this.resolvedExpressionCache == null)
					this.resolvedExpressionCache = new Dictionary<Expression, Tuple<ITypeDefinition, ITypeDefinition>>();
				return this.resolvedExpressionCache;
			}
		}

		public IDictionary<TypeDeclaration, ITypeDefinition> ResolvedTypeDeclarationCache
		{
			get
			{
				if (this.resolvedTypeDeclarationCache == null)
					this.resolvedTypeDeclarationCache = new Dictionary<TypeDeclaration, ITypeDefinition>();
				return this.resolvedTypeDeclarationCache;
			}
		}

		public ResolverBase Resolver => this.resolver;

		public IDictionary<ITypeDefinition, System.Collections.Generic.List<ITypeDefinition>> TypeInheritanceCache
		{
			get
			{
				if (this.typeInheritanceCache == null)
					this.typeInheritanceCache = new Dictionary<ITypeDefinition, List<ITypeDefinition>>();
				return this.typeInheritanceCache;
			}
		}

		public ResolverData(ResolverBase resolver, IResolverRequest originalRequest)
		{
			if (resolver == null)
				throw new ArgumentNullException(nameof(resolver));
			if (originalRequest == null)
				throw new ArgumentNullException(nameof(originalRequest));

			this.resolver = resolver;
			this.originalRequest = originalRequest;
			this.assemblies = new List<ResolverAssemblyData>();
			// The project assembly is always added first, so index 0 holds the project's own
			// assembly and referenced assemblies follow.
			this.assemblies.Add(new ResolverAssemblyData(resolver.ProjectAssembly));
			IProjectAssemblyReferenceCollection projectAssemblyReferences = resolver.ProjectAssembly.AssemblyReferences;
			if (projectAssemblyReferences != null)
			{
				foreach (IProjectAssemblyReference projectAssemblyReference in projectAssemblyReferences)
				{
					// Null references, and references whose Assembly is null, are skipped, which
					// keeps the reference constructor from getting an empty assembly.
					if ((projectAssemblyReference != null) && (projectAssemblyReference.Assembly != null))
						this.assemblies.Add(new ResolverAssemblyData(projectAssemblyReference));
				}
			}
		}

	}

}
