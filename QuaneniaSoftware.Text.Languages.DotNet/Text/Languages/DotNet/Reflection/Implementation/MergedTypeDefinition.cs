namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	
	/// <summary>
	/// Represents a type definition merged from a set of <see cref="ITypeDefinition"/> instances.
	/// </summary>
	internal class MergedTypeDefinition : TypeBase, ITypeDefinition {
		/// <summary>
		/// The three collections below are built lazily from the parts and are cleared whenever the
		/// set of parts changes.
		/// </summary>
		private TypeReferenceCollection baseTypes;
		private bool isCaseSensitive;
		private TypeMemberDefinitionCollection members;
		private TypeDefinitionCollection nestedTypes;
		/// <summary>
		/// Parts in merge order. This list is also the lock for every member, and single-valued
		/// properties take the first part that supplies a value.
		/// </summary>
		private List<ITypeDefinition> partialTypeDefs = new List<ITypeDefinition>();
		
		/// <summary>
		/// Initializes a new instance of the MergedTypeDefinition class.
		/// </summary>
		/// <param name="partialTypeDef1">The first partial <see cref="ITypeDefinition"/> instance.</param>
		/// <param name="partialTypeDef2">The second partial <see cref="ITypeDefinition"/> instance.</param>
		public MergedTypeDefinition(ITypeDefinition partialTypeDef1, ITypeDefinition partialTypeDef2, bool isCaseSensitive) {
			// A merged view always starts from two distinct parts; a lone part is used as it is.
			if (partialTypeDef1 == null)
				throw new ArgumentNullException("partialTypeDef1");
			if (partialTypeDef2 == null)
				throw new ArgumentNullException("partialTypeDef2");
			this.isCaseSensitive = isCaseSensitive;
			this.partialTypeDefs.Add(partialTypeDef1);
			this.partialTypeDefs.Add(partialTypeDef2);
			// Passing null recomputes every flag from all parts, starting from none.
			this.UpdateFlags(null);
		}
		
		#region ResetCachedVariables
		/// <summary>
		/// Resets the cached variables.
		/// </summary>
		private void ResetCachedVariables() {
			this.baseTypes = null;
			this.members = null;
			this.nestedTypes = null;
		}
		#endregion
		
		#region UpdateFlags
		/// <summary>
		/// Updates the flags.
		/// </summary>
		/// <param name="typeDef">The type definition.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void UpdateFlags(ITypeDefinition typeDef) {
			IEnumerable<ITypeDefinition> typeDefs;
			Flags newFlags;
			// For one newly added part the current flags are kept and only widened; since parts
			// are never lost this way, nothing needs to be cleared.
			if (typeDef != null) {
				typeDefs = new ITypeDefinition[] { typeDef };
				newFlags = this.flags;
			}
			else {
				typeDefs = this.partialTypeDefs;
				newFlags = Flags.None;
			}
			
			foreach (ITypeDefinition partialTypeDef in typeDefs) {
				// The kind is set once only: the first part whose kind maps to a flag wins, and
				// later parts cannot change it.
				if ((newFlags & Flags.TypeDefinitionKindMask) == 0) {
					switch (partialTypeDef.Kind) {
						case TypeDefinitionKind.Class:
							newFlags |= Flags.IsClass;
							break;
						case TypeDefinitionKind.Delegate:
							newFlags |= Flags.IsDelegate;
							break;
						case TypeDefinitionKind.Enumeration:
							newFlags |= Flags.IsEnumeration;
							break;
						case TypeDefinitionKind.Interface:
							newFlags |= Flags.IsInterface;
							break;
						case TypeDefinitionKind.Structure:
							newFlags |= Flags.IsStructure;
							break;
					}
				}
				
				Flags typeAccess = Flags.None;
				switch (partialTypeDef.Access) {
					case TypeAccess.Private:
						typeAccess |= Flags.IsPrivate;
						break;
					case TypeAccess.Assembly:
						typeAccess |= Flags.IsAssembly;
						break;
					case TypeAccess.Family:
						typeAccess |= Flags.IsFamily;
						break;
					case TypeAccess.FamilyOrAssembly:
						typeAccess |= Flags.IsFamilyOrAssembly;
						break;
					case TypeAccess.Public:
						typeAccess |= Flags.IsPublic;
						break;
				}
				// The access flags are compared by their numeric value and the highest one wins
				// across all parts. This relies on the Flags values of the access members rising
				// in the order of this switch.
				if ((int)typeAccess > (int)(newFlags & Flags.AccessMask)) {
					newFlags &= ~Flags.AccessMask;
					newFlags |= typeAccess;
				}
				
				// Each remaining modifier is an OR, so it holds for the merged type when any one
				// part declares it.
				if (partialTypeDef.IsAbstract)
					newFlags |= Flags.IsAbstract;
				if (partialTypeDef.IsAdvanced)
					newFlags |= Flags.IsAdvanced;
				if (partialTypeDef.IsExtension)
					newFlags |= Flags.IsExtension;
				if (partialTypeDef.IsGenericType)
					newFlags |= Flags.IsGenericType;
				if (partialTypeDef.IsGenericTypeDefinition)
					newFlags |= Flags.IsGenericTypeDefinition;
				if (partialTypeDef.IsHidden)
					newFlags |= Flags.IsHidden;
				if (partialTypeDef.IsObsolete)
					newFlags |= Flags.IsObsolete;
				if (partialTypeDef.IsSealed)
					newFlags |= Flags.IsSealed;
				if (partialTypeDef.IsStandardModule)
					newFlags |= Flags.IsStandardModule;
			}
			this.flags = newFlags;
		}
		#endregion
		
		#region ITypeDefinition Members

		/// <summary>
		/// Gets the <see cref="IAssemblyName"/> for this type reference.
		/// </summary>
		/// <value>The <see cref="IAssemblyName"/> for this type reference.</value>
		public override IAssemblyName AssemblyName {
			get {
				// Taken under the lock so a concurrent merge or unmerge cannot change the list
				// while it is read.
				lock(this.partialTypeDefs as ICollection) {
					foreach (ITypeDefinition partialTypeDef in this.partialTypeDefs)
						if (partialTypeDef.AssemblyName != null)
							return partialTypeDef.AssemblyName;
				}
				return null;
			}
		}

		/// <summary>
		/// Gets the <see cref="ITypeReferenceCollection"/> for this member definition.
		/// </summary>
		public ITypeReferenceCollection BaseTypes {
			get {
				lock(this.partialTypeDefs as ICollection) {
					if (this.baseTypes == null) {
						// Base types from all parts are concatenated in part order; a reference
						// named by more than one part appears more than once.
						this.baseTypes = new TypeReferenceCollection();
						
						foreach (ITypeDefinition partialTypeDef in this.partialTypeDefs)
							if (partialTypeDef.BaseTypes != null)
								foreach (ITypeReference typeReference in partialTypeDef.BaseTypes)
									this.baseTypes.Add(typeReference);
						
						// Frozen once filled so callers cannot change the cached view; a merge or
						// unmerge drops it and the next read builds a new one.
						this.baseTypes.IsReadOnlyCore = true;
					}
					return this.baseTypes;
				}
			}
		}

		/// <summary>
		/// Gets the declaring <see cref="ITypeDefinition"/> for this type definition.
		/// </summary>
		public ITypeDefinition DeclaringType {
			get {
				lock(this.partialTypeDefs as ICollection) {
					foreach (ITypeDefinition partialTypeDef in this.partialTypeDefs)
						if (partialTypeDef.DeclaringType != null)
							return partialTypeDef.DeclaringType;
				}
				return null;
			}
		}

		/// <summary>
		/// Gets the documentation comment for this type definition, if it exists.
		/// </summary>
		public string DocumentationComment {
			get {
				lock(this.partialTypeDefs as ICollection) {
					foreach (ITypeDefinition partialTypeDef in this.partialTypeDefs) {
						string documentationComment = partialTypeDef.DocumentationComment;
						// An empty comment counts as missing, so a later part with text is
						// preferred over an earlier blank one.
						if (!string.IsNullOrEmpty(documentationComment))
							return documentationComment;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Gets the full name of type definition.
		/// </summary>
		public string FullName {
			get {
				lock(this.partialTypeDefs as ICollection) {
					foreach (ITypeDefinition partialTypeDef in this.partialTypeDefs) {
						string fullName = partialTypeDef.FullName;
						if (fullName != null)
							return fullName;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this type definition is anonymous.
		/// </summary>
		/// <value>
		/// Returns <c>true</c> if this type definition is anonymous; otherwise, <c>false</c>.
		/// </value>
		public bool IsAnonymous {
			get {
				return false;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this type definition is nested within another type definition.
		/// </summary>
		public bool IsNested {
			get {
				// Goes through the property, not a field, because the declaring type lives on the
				// parts.
				return this.DeclaringType != null;
			}
		}
		
		/// <summary>
		/// Determines whether this member kinda definition is a <see cref="ITypeDefinition"/>.
		/// </summary>
		/// <value>
		/// Returns <see langword="true"/>.
		/// </value>
		public override bool IsTypeDefinition {
			get {
				return true;
			}
		}

		/// <summary>
		/// Gets the <see cref="ITypeMemberDefinitionCollection"/> for this type definition.
		/// </summary>
		public ITypeMemberDefinitionCollection Members {
			get {
				lock(this.partialTypeDefs as ICollection) {
					if (this.members == null) {
						this.members = new TypeMemberDefinitionCollection();
						
						// Members are concatenated from all parts in order with no duplicate
						// check.
						foreach (ITypeDefinition partialTypeDef in this.partialTypeDefs)
							if (partialTypeDef.Members != null)
								foreach (ITypeMemberDefinition memberDef in partialTypeDef.Members)
									this.members.Add(memberDef);
						
						this.members.IsReadOnlyCore = true;
					}
					return this.members;
				}
			}
		}
		
		/// <summary>
		/// Merges a type definition.
		/// </summary>
		/// <param name="partialTypeDef">The partial type definition.</param>
		public void MergeTypeDefinition(ITypeDefinition partialTypeDef) {
			if (partialTypeDef == null)
				throw new ArgumentNullException("partialTypeDef");
			
			lock(this.partialTypeDefs as ICollection) {
				// Merging a part already present is a no-op, so repeated merges of the same part
				// do not duplicate members.
				if (this.partialTypeDefs.Contains(partialTypeDef))
					return;
				
				this.partialTypeDefs.Add(partialTypeDef);
				// The flags are only widened here, and the caches are dropped so the next read
				// includes the new part.
				this.UpdateFlags(partialTypeDef);
				this.ResetCachedVariables();
			}
		}

		/// <summary>
		/// Gets the name of this type.
		/// </summary>
		/// <value>The name of this type.</value>
		public override string Name {
			get {
				lock(this.partialTypeDefs as ICollection) {
					foreach (ITypeDefinition partialTypeDef in this.partialTypeDefs)
						if (partialTypeDef.Name != null)
							return partialTypeDef.Name;
				}
				return null;
			}
		}

		/// <summary>
		/// Gets the namespace of this type.
		/// </summary>
		public string Namespace {
			get {
				lock(this.partialTypeDefs as ICollection) {
					foreach (ITypeDefinition partialTypeDef in this.partialTypeDefs)
						if (partialTypeDef.Namespace != null)
							return partialTypeDef.Namespace;
				}
				return null;
			}
		}

		/// <summary>
		/// Gets the <see cref="INamespaceDeclaration"/> for this type definition.
		/// </summary>
		public INamespaceDeclaration NamespaceDeclaration {
			get {
				lock(this.partialTypeDefs as ICollection) {
					foreach (ITypeDefinition partialTypeDef in this.partialTypeDefs)
						if (partialTypeDef.NamespaceDeclaration != null)
							return partialTypeDef.NamespaceDeclaration;
				}
				return null;
			}
		}
		
		/// <summary>
		/// Gets the nested types of this type definition.
		/// </summary>
		public ITypeDefinitionCollection NestedTypes {
			get {
				lock(this.partialTypeDefs as ICollection) {
					if (this.nestedTypes == null) {
						this.nestedTypes = new TypeDefinitionCollection();
						
						foreach (ITypeDefinition partialTypeDef in this.partialTypeDefs)
							if (partialTypeDef.NestedTypes != null)
								foreach (ITypeDefinition nestedTypeDef in partialTypeDef.NestedTypes) {
									// Nested types of the same name in different parts are
									// themselves partials. They are matched by name using the
									// owner's case rule, and the matches are merged recursively.
									ITypeDefinition existingNestedTypeDef = this.nestedTypes[nestedTypeDef.Name, this.isCaseSensitive];
									if (existingNestedTypeDef != null) {
										MergedTypeDefinition mergedNestedTypeDef = existingNestedTypeDef as MergedTypeDefinition;
										if (mergedNestedTypeDef != null)
											mergedNestedTypeDef.MergeTypeDefinition(nestedTypeDef);
										else {
											// A plain nested type that already has a namesake is
											// swapped for a new merged view of both, keeping one
											// entry per name.
											this.nestedTypes.RemoveInternal(existingNestedTypeDef);
											mergedNestedTypeDef = new MergedTypeDefinition(existingNestedTypeDef, nestedTypeDef, this.isCaseSensitive);
											this.nestedTypes.AddInternal(mergedNestedTypeDef);
										}
									}
									else
										this.nestedTypes.AddInternal(nestedTypeDef);
								}
						
						this.nestedTypes.IsReadOnlyCore = true;
					}
					return this.nestedTypes;
				}
			}
		}

		/// <summary>
		/// Gets the <see cref="IQualifiedName"/> for this type reference.
		/// </summary>
		/// <value>The <see cref="IQualifiedName"/> for this type reference.</value>
		public override IQualifiedName QualifiedName {
			get {
				lock(this.partialTypeDefs as ICollection) {
					foreach (ITypeDefinition partialTypeDef in this.partialTypeDefs)
						if (partialTypeDef.QualifiedName != null)
							return partialTypeDef.QualifiedName;
				}
				return null;
			}
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String"/> that represents this instance.
		/// </returns>
		public override string ToString() {
			string result;
			lock(this.partialTypeDefs as ICollection) {
				result = "MergedTypeDefinition[FullName=" + this.FullName + ", " + this.partialTypeDefs.Count + " MergedTypes]";
			}
			return result;
		}
		
		/// <summary>
		/// Gets the <see cref="ITypeParameterCollection"/> for this member definition.
		/// </summary>
		/// <value>The <see cref="ITypeParameterCollection"/> for this member definition.</value>
		/// <remarks>The value will be non-null for generic methods and generic types.</remarks>
		public ITypeParameterCollection TypeParameters {
			get {
				lock(this.partialTypeDefs as ICollection) {
					// Only the first part is consulted, because partials of one type must declare
					// the same type parameters; null comes back only when there are no parts.
					foreach (ITypeDefinition partialTypeDef in this.partialTypeDefs)
						return partialTypeDef.TypeParameters;
				}
				return null;
			}
		}
		
		/// <summary>
		/// Unmerges a type definition, possibly returning a new <see cref="ITypeDefinition"/> instance.
		/// </summary>
		/// <param name="partialTypeDef">The partial type definition.</param>
		/// <returns>An <see cref="ITypeDefinition"/> or <c>null</c> reference.</returns>
		public ITypeDefinition UnmergeTypeDefinition(ITypeDefinition partialTypeDef) {
			if (partialTypeDef == null)
				throw new ArgumentNullException("partialTypeDef");
			
			lock(this.partialTypeDefs as ICollection) {
				// An unknown part leaves the object as it is, and the same instance is returned.
				if (this.partialTypeDefs.Remove(partialTypeDef)) {
					// Flags are rebuilt from scratch, because removing a part may narrow the
					// access or clear a modifier.
					this.UpdateFlags(null);
					this.ResetCachedVariables();
					
					// With one part left the caller should replace this view with that part; with
					// none left the type is gone.
					if (this.partialTypeDefs.Count == 1)
						return this.partialTypeDefs[0];
					if (this.partialTypeDefs.Count == 0)
						return null;
				}
			}
			return this;
		}
		#endregion
	}
}
