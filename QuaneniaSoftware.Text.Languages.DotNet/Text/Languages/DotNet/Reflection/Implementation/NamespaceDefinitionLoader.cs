using System;
using System.Linq;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {

	/// <summary>
	/// Represents a loader for <see cref="NamespaceDefinition"/> instances.
	/// </summary>
	internal class NamespaceDefinitionLoader {

		/// <summary>
		/// This is the root of the tree. An empty or null namespace name resolves to it.
		/// </summary>
		private NamespaceDefinition globalNamespace;
		private bool isCaseSensitive;
		/// <summary>
		/// This is a flat list of every namespace created, kept alongside the tree and kept in step
		/// with it on add and prune.
		/// </summary>
		private NamespaceDefinitionCollection namespaces;

		/// <summary>
		/// Initializes a new <see cref="NamespaceDefinitionLoader"/> instance.
		/// </summary>
		/// <param name="globalNamespace">The global namespace.</param>
		/// <param name="namespaces">A collection of all namespaces.</param>
		/// <param name="isCaseSensitive">A value indicating whether the loader should be case-sensitive.</param>
		/// <exception cref="ArgumentNullException"><paramref name="globalNamespace"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="namespaces"/> is <see langword="null"/>.</exception>
		public NamespaceDefinitionLoader(NamespaceDefinition globalNamespace, NamespaceDefinitionCollection namespaces, bool isCaseSensitive) {
			if (globalNamespace == null)
				throw new ArgumentNullException("globalNamespace");
			if (namespaces == null)
				throw new ArgumentNullException("namespaces");

			this.globalNamespace = globalNamespace;
			this.namespaces = namespaces;
			this.isCaseSensitive = isCaseSensitive;
		}

		/// <summary>
		/// Gets a <see cref="NamespaceDefinition"/> by its full name, optionally creating it if not found.
		/// </summary>
		/// <param name="namespaceFullName">The full name of the namespace definition.</param>
		/// <param name="createIfNotFound">The value indicating whether the namespace should be created if not found.</param>
		/// <returns>An instance of <see cref="NamespaceDefinition"/>.</returns>
		private NamespaceDefinition GetNamespaceDefinition(string namespaceFullName, bool createIfNotFound) {
			NamespaceDefinition result = globalNamespace;

			if (!string.IsNullOrEmpty(namespaceFullName)) {
				// For example, "A.B.C" is walked as A, then B, then C, each one looked up under
				// the namespace before it.
				string[] namespaceParts = namespaceFullName.Split('.');
				if (namespaceParts != null) {
					foreach (string namespacePart in namespaceParts) {
						NamespaceDefinition childNamespace = result.Children[namespacePart, isCaseSensitive] as NamespaceDefinition;
						if (childNamespace == null) {
							if (createIfNotFound) {
								// The full name is built from the parent's full name. Under the
								// global namespace, whose full name is empty, no leading dot is
								// added, so "A" stays "A".
								string childNamespaceFullName = (!string.IsNullOrEmpty(result.FullName) ? result.FullName + "." : string.Empty) + namespacePart;
								string childNamespaceName = namespacePart;
								// A new child starts with empty read-only collections. Only the
								// Internal methods can fill them.
								NamespaceDefinitionCollection childNamespaces = new NamespaceDefinitionCollection(false) { IsReadOnlyCore = true };
								TypeDefinitionCollection childTypes = new TypeDefinitionCollection() { IsReadOnlyCore = true };
								childNamespace = new NamespaceDefinition(childNamespaceFullName, childNamespaceName, childNamespaces, childTypes);

								NamespaceDefinitionCollection resultNamespaces = result.Children as NamespaceDefinitionCollection;
								if (resultNamespaces != null) {
									resultNamespaces.AddInternal(childNamespace);
									this.namespaces.AddInternal(childNamespace);
								}
							}
						}

						result = childNamespace;
						// When a part is missing and createIfNotFound is false, the walk stops and
						// the result is null.
						if (result == null)
							break;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Merges an <see cref="ITypeDefinition"/> instance into a namespace.
		/// </summary>
		/// <param name="typeDef">An <see cref="ITypeDefinition"/>.</param>
		private void MergeTypeDefinition(ITypeDefinition typeDef) {
			// Nested types are skipped here, and so are types with null names, since they could
			// not be looked up by name.
			if ((typeDef == null) ||
				(typeDef.Name == null) ||
				(typeDef.IsNested)
			)
				return;

			NamespaceDefinition actualNamespace = this.GetNamespaceDefinition(typeDef.Namespace, true);
			if (actualNamespace != null) {
				TypeDefinitionCollection actualTypes = actualNamespace.Types as TypeDefinitionCollection;
				if (actualTypes != null) {
					// Extension and module members are merged into the namespace before the type
					// lookup, so this runs whether or not a same-named type already exists.
					if (typeDef.IsExtension)
						actualNamespace.MergeExtensionMethods(typeDef);
					if (typeDef.IsStandardModule)
						actualNamespace.MergeStandardModule(typeDef);

					ITypeDefinition existingTypeDef = actualTypes[typeDef.Name, this.isCaseSensitive];
					if (existingTypeDef != null) {
						MergedTypeDefinition mergedTypeDef = existingTypeDef as MergedTypeDefinition;
						if (mergedTypeDef != null) {
							mergedTypeDef.MergeTypeDefinition(typeDef);
						}
						else {
							// The first time a duplicate name appears, the single definition is
							// swapped for a merged wrapper that holds both.
							actualTypes.RemoveInternal(existingTypeDef);
							mergedTypeDef = new MergedTypeDefinition(existingTypeDef, typeDef, this.isCaseSensitive);
							actualTypes.AddInternal(mergedTypeDef);
						}
					}
					else {
						actualTypes.AddInternal(typeDef);
					}
				}
			}
		}

		/// <summary>
		/// Removes empty namespace definitions (no types and no child namespaces).
		/// </summary>
		/// <param name="namespaceDef">An <see cref="INamespaceDefinition"/> to prune.</param>
		private void PruneEmptyNamespaces(INamespaceDefinition namespaceDef) {
			// The loop walks backward so that removing a child does not shift the indexes still to
			// visit. Children are pruned first, so a chain such as A.B that ends up empty is
			// removed in a single pass.
			for (int index = namespaceDef.Children.Count - 1; index >= 0; index--) {
				INamespaceDefinition childNamespaceDef = namespaceDef.Children[index];
				this.PruneEmptyNamespaces(childNamespaceDef);

				if ((childNamespaceDef.Children.Count + childNamespaceDef.Types.Count) == 0) {
					NamespaceDefinitionCollection children = namespaceDef.Children as NamespaceDefinitionCollection;
					if (children != null) {
						children.RemoveInternal(childNamespaceDef);
						this.namespaces.RemoveInternal(childNamespaceDef);
					}
				}
			}
		}

		/// <summary>
		/// Unmerges a source file from the existing type definitions.
		/// </summary>
		/// <param name="typeDef">An <see cref="ITypeDefinition"/>.</param>
		private void UnmergeTypeDefinition(ITypeDefinition typeDef) {
			if ((typeDef == null) ||
				(typeDef.Name == null) ||
				(typeDef.IsNested)
			)
				return;

			// No namespaces are created while unmerging. A type whose namespace is gone is simply
			// ignored.
			NamespaceDefinition actualNamespace = this.GetNamespaceDefinition(typeDef.Namespace, false);
			if (actualNamespace != null) {
				TypeDefinitionCollection actualTypes = actualNamespace.Types as TypeDefinitionCollection;
				if (actualTypes != null) {
					ITypeDefinition existingTypeDef = actualTypes[typeDef.Name, this.isCaseSensitive];
					if (existingTypeDef != null) {
						if (typeDef.IsExtension)
							actualNamespace.UnmergeExtensionMethods(typeDef);
						if (typeDef.IsStandardModule)
							actualNamespace.UnmergeStandardModule(typeDef);

						MergedTypeDefinition mergedTypeDef = existingTypeDef as MergedTypeDefinition;
						if (mergedTypeDef != null) {
							ITypeDefinition unmergedTypeDef = mergedTypeDef.UnmergeTypeDefinition(typeDef);
							// If the merged wrapper returns something other than itself, it is
							// replaced by that result. A null result means the type is removed
							// completely.
							if (unmergedTypeDef != mergedTypeDef) {
								actualTypes.RemoveInternal(mergedTypeDef);
								if (unmergedTypeDef != null) {
									actualTypes.AddInternal(unmergedTypeDef);
								}
							}
						}
						else if (existingTypeDef == typeDef) {
							actualTypes.RemoveInternal(existingTypeDef);
						}
					}
				}
			}
		}

		/// <summary>
		/// Merges the type definitions from a given file.
		/// </summary>
		/// <param name="sourceFile">An <see cref="ISourceFile"/> instance.</param>
		/// <exception cref="ArgumentNullException"><paramref name="sourceFile"/> is <see langword="null"/>.</exception>
		public void Merge(ISourceFile sourceFile) {
			if (sourceFile == null)
				throw new ArgumentNullException("sourceFile");

			if (sourceFile.TypeDefinitions != null) {
				foreach (ITypeDefinition typeDef in sourceFile.TypeDefinitions) {
					this.MergeTypeDefinition(typeDef);
				}
			}
		}

		/// <summary>
		/// Unmerges a source file from the existing type definitions.
		/// </summary>
		/// <param name="sourceFile">An <see cref="ISourceFile"/> instance.</param>
		/// <exception cref="ArgumentNullException"><paramref name="sourceFile"/> is <see langword="null"/>.</exception>
		public void Unmerge(ISourceFile sourceFile) {
			if (sourceFile == null)
				throw new ArgumentNullException("sourceFile");

			if (sourceFile.TypeDefinitions != null) {
				foreach (ITypeDefinition typeDef in sourceFile.TypeDefinitions) {
					this.UnmergeTypeDefinition(typeDef);
				}

				// Pruning runs once after the whole file has been unmerged, not once per type.
				this.PruneEmptyNamespaces(this.globalNamespace);
			}
		}

	}

}
