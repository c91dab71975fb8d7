/*
 * Builds a read-only model of an assembly's exported types, either by reflecting over a runtime
 * Assembly or from a list of type definitions that already exist plus the assembly names involved.
 * Each public LoadAllTypes call first resets all state and records assembly names. On the
 * reflection path it then maps every exported Type to an empty TypeDefinition before initializing
 * any of them, so that references between types of the same assembly resolve, through
 * GetTypeReference's caches, to those shared definitions. The definitions are then grouped by
 * dotted namespace into NamespaceData nodes, turned into name-sorted NamespaceDefinition objects,
 * and flattened into the Namespaces collection. Each collection is sealed through IsReadOnlyCore
 * once it is filled, and the per-load lookup caches are cleared once the type mappings are
 * complete.
 */
namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {

	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.IO;
	using System.Linq;
	using System.ComponentModel;
	using System.Reflection;
	using System.Security;

	/// <summary>
	/// Holds the result of the most recent LoadAllTypes call: the global namespace, the flattened
	/// namespace list and the assembly references. Each load starts with Reset, so one instance can
	/// be reused for several assemblies, but only the last load's results are kept.
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	internal class BinaryAssemblyLoader {

		/// <summary>
		/// Maps an assembly full name to its parsed IAssemblyName, so that each full name is parsed
		/// once per load; GetAssemblyName fills it on demand while types are initialized.
		/// </summary>
		private Dictionary<string, IAssemblyName> assemblyNameMappings = new Dictionary<string, IAssemblyName>();
		/// <summary>
		/// Only the IAssemblyName overload of CreateAssemblyReferences adds entries; the reflection
		/// path leaves this collection empty and seals it.
		/// </summary>
		private BinaryAssemblyReferenceCollection assemblyReferences = new BinaryAssemblyReferenceCollection();
		/// <summary>
		/// Type to member name taken from DefaultMemberAttribute. InitializeTypeBase writes it and
		/// InitializePropertyDefinition reads it to mark the default property, so a type's own
		/// entry has to be written before its properties are processed.
		/// </summary>
		private Dictionary<Type, string> defaultMemberNames = new Dictionary<Type, string>();
		/// <summary>
		/// Every namespace from the last load, root first, listed depth-first in pre-order by
		/// AppendToNamespaceCollection.
		/// </summary>
		private NamespaceDefinitionCollection namespaces = new NamespaceDefinitionCollection(true);
		/// <summary>
		/// Exported Type to TypeDefinition. The whole map is filled before any definition is
		/// initialized, so GetTypeReference returns a definition, not a new TypeReference, for any
		/// type of the loaded assembly.
		/// </summary>
		private Dictionary<Type, TypeDefinition> typeDefinitionMappings = new Dictionary<Type, TypeDefinition>();
		/// <summary>
		/// The definitions that CreateNamespaceDataHierarchy groups into namespaces. The
		/// IAssemblyName overload of LoadAllTypes replaces this with the caller's own list object.
		/// </summary>
		private IList<ITypeDefinition> typeDefinitions = new List<ITypeDefinition>();
		/// <summary>
		/// Cache for types that are not definitions: type parameters, constructed generics, arrays,
		/// pointers and types from other assemblies. It is keyed by the full reflected type, so
		/// int[] and int have separate entries.
		/// </summary>
		private Dictionary<Type, TypeBase> typeReferenceMappings = new Dictionary<Type, TypeBase>();
		/// <summary>
		/// Root built from the nameless NamespaceData root; it is null after Reset until a load
		/// finishes.
		/// </summary>
		private NamespaceDefinition globalNamespace;

		/// <summary>
		/// Represents a namespace definition or incomplete namespace definition.
		/// </summary>
		private class NamespaceData {

			/// <summary>
			/// Keyed by a single namespace segment, so "System.Collections" is stored as
			/// "Collections" under the "System" node.
			/// </summary>
			private IDictionary<string, NamespaceData> children = new Dictionary<string, NamespaceData>();
			/// <summary>
			/// Keyed by type Name; a later type with the same Name replaces the earlier entry,
			/// because the hierarchy builder assigns through the indexer.
			/// </summary>
			private IDictionary<string, ITypeDefinition> types = new Dictionary<string, ITypeDefinition>();

			/// <summary>
			/// Returns a collection of child <see cref="NamespaceData"/> instances.
			/// </summary>
			/// <value>A collection of child <see cref="NamespaceData"/> instances.</value>
			public IDictionary<string, NamespaceData> Children {
				// Returns the live dictionary, so CreateNamespaceDataHierarchy adds children to it
				// directly.
				get { return children; }
			}

			/// <summary>
			/// Returns the full name of the namespace.
			/// </summary>
			/// <value>The full name of the namespace.</value>
			public string FullName { get; set; }

			/// <summary>
			/// Returns the name of the namespace.
			/// </summary>
			/// <value>The name of the namespace.</value>
			public string Name { get; set; }

			/// <summary>
			/// Gets a collection of <see cref="ITypeDefinition"/> instances in the namespace.
			/// </summary>
			/// <value>A collection of <see cref="ITypeDefinition"/> instances in the namespace.</value>
			public IDictionary<string, ITypeDefinition> Types {
				get { return types; }
			}

		}

		/// <summary>
		/// Kind of a reflected member as GetMemberType reports it. All is every flag but Custom:
		/// 0x01|0x02|0x04|0x08|0x10|0x20|0x80 = 0xBF. GetMemberType only ever returns Field,
		/// Constructor, Property, Event, Method or TypeInfo.
		/// </summary>
		[Flags]
		private enum MemberTypes {
			All = 0xBF,
			Constructor = 0x01,
			Custom = 0x40,
			Event = 0x02,
			Field = 0x04,
			Method = 0x08,
			NestedType = 0x80,
			Property = 0x10,
			TypeInfo = 0x20
		}

		/// <summary>
		/// Adds a namespace and then, recursively, each of its children, giving pre-order: for
		/// children already sorted by name, the root, "A", "A.B", "B" come out in that order.
		/// </summary>
		private void AppendToNamespaceCollection(INamespaceDefinitionCollection results, INamespaceDefinition namespaceDef) {
			results.Add(namespaceDef);
			
			foreach (INamespaceDefinition namespaceDef2 in namespaceDef.Children)
				this.AppendToNamespaceCollection(results, namespaceDef2);
		}

		/// <summary>
		/// Creates assembly references from the specified <see cref="Assembly"/> instance.
		/// </summary>
		/// <param name="assembly">An <see cref="Assembly"/> instance.</param>
		private void CreateAssemblyReferences(Assembly assembly) {
			// The reflection path records only the loaded assembly's own parsed name, not the
			// assemblies it references, and then seals the empty reference collection.
			this.assemblyNameMappings[assembly.FullName] = AssemblyName.ParseFullName(assembly.FullName);
			this.assemblyReferences.IsReadOnlyCore = true;
		}

		/// <summary>
		/// Creates assembly references from the specified <see cref="IAssemblyName"/> instance and a collection of <see cref="IAssemblyName"/> instances.
		/// </summary>
		/// <param name="assemblyName">An <see cref="IAssemblyName"/> instance containing information on the assembly.</param>
		/// <param name="referencedAssemblyNames">A collection of <see cref="IAssemblyName"/> instances that the assembly references.</param>
		private void CreateAssemblyReferences(IAssemblyName assemblyName, IEnumerable<IAssemblyName> referencedAssemblyNames) {
			// The private method allows a null sequence; the public caller rejects null before it
			// gets here.
			if (referencedAssemblyNames != null) {
				// OrderBy is a stable sort, so re-sorting by Name keeps the descending-version
				// order within one name: {B 1.0, A 1.0, A 2.0} becomes A 2.0, A 1.0, B 1.0. Null
				// entries are skipped inside the loop.
				foreach (IAssemblyName referencedAssemblyName in referencedAssemblyNames.OrderByDescending(an => an.Version).OrderBy(an => an.Name)) {
					if (referencedAssemblyName != null) {
						BinaryAssemblyReference binaryAssemblyRef = new BinaryAssemblyReference(referencedAssemblyName);
						this.assemblyReferences.Add(binaryAssemblyRef);
						// The mapping stores the reference's own AssemblyName, so later lookups by
						// full name return that instance; a repeated full name adds a second
						// reference and the later one wins in the map.
						this.assemblyNameMappings[referencedAssemblyName.FullName] = binaryAssemblyRef.AssemblyName;
					}
				}
			}

			// The loaded assembly's own name is written last, so it replaces any referenced entry
			// with the same full name; assemblyName must not be null here.
			this.assemblyNameMappings[assemblyName.FullName] = AssemblyName.ParseFullName(assemblyName.FullName);
			// Sealed only after every reference has been added; Reset unseals it before clearing
			// it.
			this.assemblyReferences.IsReadOnlyCore = true;
		}

		/// <summary>
		/// Creates a namespace hierarchy based on source type definitions.
		/// </summary>
		/// <param name="typeDefs">The type definitions.</param>
		/// <returns>A root <see cref="NamespaceData"/> instance that contains a hierarchy of namespaces.</returns>
		private static NamespaceData CreateNamespaceDataHierarchy(IEnumerable<ITypeDefinition> typeDefs) {
			// The root stands for the global namespace and has empty names, which
			// CreateNamespaceDefinition copies onto the global NamespaceDefinition.
			NamespaceData root = new NamespaceData() { FullName = string.Empty, Name = string.Empty };

			//
			// Populate the NamespaceData hierarchy
			//
			foreach (ITypeDefinition typeDef in typeDefs) {
				// Types with a null or empty Name are left out of the hierarchy entirely.
				if (!string.IsNullOrEmpty(typeDef.Name)) {
					// A nested type is never placed in a namespace. It is attached to its
					// declaring type, and if that declaring type is not a TypeDefinition the
					// nested type is left out. In both cases the loop moves on.
					if (typeDef.DeclaringType != null) {
						// This is a nested type, so add it to its declaring type
						TypeDefinition typeDef2 = typeDef.DeclaringType as TypeDefinition;
						if (typeDef2 != null)
							typeDef2.AddNestedType(typeDef);
						continue;
					}

					NamespaceData currentNamespaceData = root;
					NamespaceData childNamespaceData;

					// A type with no namespace stays on the root, the global namespace.
					if (!string.IsNullOrEmpty(typeDef.Namespace)) {
						// For example, "System.Collections.Generic" gives three segments, walked
						// from the outermost one inward.
						string[] namespaceParts = typeDef.Namespace.Split('.');
						if (namespaceParts != null) {
							foreach (string namespacePart in namespaceParts) {
								// Find an existing child namespace or create a new one
								if (!currentNamespaceData.Children.TryGetValue(namespacePart, out childNamespaceData)) {
									// Add a new child
									childNamespaceData = new NamespaceData() {
										FullName = (!string.IsNullOrEmpty(currentNamespaceData.FullName) ? currentNamespaceData.FullName + "." : string.Empty) + namespacePart,
										Name = namespacePart,
									};
									// FullName is the parent's FullName plus a dot and the
									// segment, except directly under the root, whose FullName is
									// empty: "System", then "System.Collections".
									currentNamespaceData.Children.Add(namespacePart, childNamespaceData);
								}

								// The walk descends one level per segment, so the type lands on
								// the node for its innermost namespace segment.
								currentNamespaceData = childNamespaceData;
							}
						}
					}

					// Add the type definition
					currentNamespaceData.Types[typeDef.Name] = typeDef;
				}
			}

			// The caller turns this mutable tree into NamespaceDefinition objects.
			return root;
		}

		/// <summary>
		/// Creates a namespace definition from the specified <see cref="NamespaceData"/> instance.
		/// </summary>
		/// <param name="namespaceData">A <see cref="NamespaceData"/> instance.</param>
		/// <returns>A namespace definition.</returns>
		private NamespaceDefinition CreateNamespaceDefinition(NamespaceData namespaceData) {
			//
			// Build the child namespaces collection
			//
			NamespaceDefinitionCollection childNamespaces = new NamespaceDefinitionCollection(false);
			// Children are built depth-first, in the order of OrderBy on Name, which for strings
			// uses the default, culture-sensitive comparer.
			foreach (NamespaceData namespaceData2 in namespaceData.Children.Values.OrderBy(ns => ns.Name)) {
				NamespaceDefinition newNamespaceDef = this.CreateNamespaceDefinition(namespaceData2);
				childNamespaces.Add(newNamespaceDef);
			}
			// A namespace without children still gets an empty, sealed collection rather than
			// null.
			childNamespaces.IsReadOnlyCore = true;

			//
			// Build the types collection
			//
			TypeDefinitionCollection types = new TypeDefinitionCollection();
			// Types are listed in Name order; the hierarchy holds one type per Name.
			foreach (ITypeDefinition typeDef in namespaceData.Types.Values.OrderBy(t => t.Name))
				types.Add(typeDef);
			types.IsReadOnlyCore = true;

			// For the root this yields a definition with empty full name and name, which is stored
			// as GlobalNamespace.
			return new NamespaceDefinition(namespaceData.FullName, namespaceData.Name, childNamespaces, types);
		}

		/// <summary>
		/// Creates a qualified name from a <see cref="Type"/> and additional information.
		/// </summary>
		/// <param name="reflectedType">A <see cref="Type"/> instance that represents the instance to reflect.</param>
		/// <param name="arrayRankSpecifiers">A specified array of array rank specifiers to include in the qualified name constructed for the type, or <c>null</c> for none.</param>
		/// <param name="pointerLevel">The pointer level for the type.</param>
		/// <returns>A <see cref="IQualifiedName"/> instance.</returns>
		private static IQualifiedName CreateQualifiedName(Type reflectedType, int[] arrayRankSpecifiers, int pointerLevel) {
			// Builds the name parts recursively. Generic arguments get their own qualified names,
			// a nested type hangs under its declaring type's name, and a top-level type gets one
			// simple name per namespace segment plus its own name.
			TypeInfo reflectedTypeInfo = reflectedType.GetTypeInfo();

			// For a generic type definition these are its type parameters, such as T; for a
			// constructed type they are the actual arguments. Reflection also lists an enclosing
			// generic type's parameters for a type nested inside it.
			Type[] genericArguments = reflectedTypeInfo.IsGenericType ? reflectedType.GetGenericArguments() : null;
			IQualifiedName[] typeArguments = new IQualifiedName[genericArguments != null ? genericArguments.Length : 0];
			#region Create the simple names for each type argument
			// Each argument is named without array ranks or pointer level, so its name text comes
			// straight from Type.Name: an int[] argument yields the simple name "Int32[]".
			for (int i = (typeArguments.Length - 1); i >= 0; i--) {
				// Create the qualified name for the type parameter
				typeArguments[i] = BinaryAssemblyLoader.CreateQualifiedName(genericArguments[i], null, 0);
			}
			#endregion

			// "Dictionary`2" becomes the simple name "Dictionary" carrying its two argument names.
			SimpleName simpleName = new SimpleName(BinaryAssemblyLoader.StripGenericParameterCountMark(reflectedType.Name), typeArguments);

			// A type parameter has no namespace or declaring-type parts, so its name is the single
			// simple name, such as "T".
			if (reflectedType.IsGenericParameter) {
				// Create the qualified name for the generic parameter since it isn't tied into the namespace hierarchy
				return new QualifiedName(null, false, arrayRankSpecifiers, pointerLevel, new ISimpleName[] { simpleName });
			}

			// The nested-type branch always returns, because CreateQualifiedName always returns a
			// new object, so the namespace split below runs only for top-level types.
			ISimpleName[] declaringParts;
			// Check for a nested type
			if (reflectedType.DeclaringType != null) {
				// For a nested type the namespace parts, array ranks and pointer level come from
				// the declaring type's name, so only the simple name is appended here.
				IQualifiedName declaringTypeName = BinaryAssemblyLoader.CreateQualifiedName(reflectedType.DeclaringType, arrayRankSpecifiers, pointerLevel);
				// declaringTypeName is never null here, since every path of CreateQualifiedName
				// returns a new QualifiedName.
				if (declaringTypeName != null) {
					// Just return the nested type name since the namespace parts are defined in the declaring type
					return new QualifiedName(declaringTypeName, simpleName);
				}
			}

			// Split out the namespace parts
			if (!string.IsNullOrEmpty(reflectedType.Namespace)) {
				// "System.Collections" with type "ArrayList" gives the parts System, Collections,
				// ArrayList; each namespace segment has an empty argument list.
				string[] namespaceParts = reflectedType.Namespace.Split('.');
				declaringParts = new ISimpleName[namespaceParts.Length + 1];

				// Add each part of the namespace
				for (int i = 0; i < namespaceParts.Length; i++)
					declaringParts[i] = new SimpleName(namespaceParts[i], new IQualifiedName[] { });
				declaringParts[declaringParts.Length - 1] = simpleName;
			} else {
				// A type in the global namespace has only its own simple name.
				declaringParts = new ISimpleName[] { simpleName };
			}

			// Array ranks and pointer level go on the outermost name only.
			return new QualifiedName(null, true, arrayRankSpecifiers, pointerLevel, declaringParts);
		}

		/// <summary>
		/// Returns true only when Assembly.GetTypes succeeds. When some types fail to load,
		/// ReflectionTypeLoadException supplies the types that did load, so a partial model is
		/// still built and the method returns false.
		/// </summary>
		private bool CreateTypeMappings(Assembly assembly) {
			bool allTypesExtracted = false;

			Type[] types = null;
			try {
				// GetTypes throws ReflectionTypeLoadException when some types cannot be loaded.
				types = assembly.GetTypes();
				allTypesExtracted = true;
			} catch (ReflectionTypeLoadException ex) {
				// In ex.Types a failed type appears as a null entry; IsExported(null) returns
				// false, so those entries are filtered out below.
				types = ex.Types;
			}

			if (types != null) {
				// Only public or externally visible nested types are modelled.
				IEnumerable<Type> matchingTypes = types.Where(t => IsExported(t));

				foreach (Type type in matchingTypes) {
					TypeInfo typeInfo = type.GetTypeInfo();

					TypeDefinition typeDef;
					// Open generic types get a GenericTypeDefinition so that type parameters can
					// be attached to them during initialization.
					if ((typeInfo.IsGenericType) && (typeInfo.IsGenericTypeDefinition))
						typeDef = new GenericTypeDefinition();
					else
						typeDef = new TypeDefinition();

					// The first pass only registers empty definitions. Every exported type must be
					// in the map before any initialization, or a base type or member type from the
					// same assembly would become a separate TypeReference instead of the
					// definition.
					this.typeDefinitionMappings.Add(type, typeDef);
					this.typeDefinitions.Add(typeDef);
				}

				// Initialization adds only to typeReferenceMappings, defaultMemberNames and
				// assemblyNameMappings, never to this dictionary, so enumerating it here is not
				// disturbed.
				foreach (KeyValuePair<Type, TypeDefinition> mapping in this.typeDefinitionMappings) {
					TypeInfo mappingTypeInfo = mapping.Key.GetTypeInfo();

					if ((mappingTypeInfo.IsGenericType) && (mappingTypeInfo.IsGenericTypeDefinition)) {
						this.InitializeGenericTypeDefinition((GenericTypeDefinition)mapping.Value, mapping.Key);
					} else {
						this.InitializeTypeDefinition(mapping.Value, mapping.Key);
					}
				}
			}

			// The caches only serve this build. The finished definitions remain in
			// typeDefinitions, and the next load starts with empty caches.
			this.defaultMemberNames.Clear();
			this.typeDefinitionMappings.Clear();
			this.typeReferenceMappings.Clear();

			return allTypesExtracted;
		}

		/// <summary>
		/// Parses each distinct assembly full name once and then serves it from
		/// assemblyNameMappings; an assembly whose FullName is null yields null.
		/// </summary>
		private IAssemblyName GetAssemblyName(Assembly assembly) {
			if (assembly == null)
				throw new ArgumentNullException("assembly");

			string assemblyName = assembly.FullName;
			if (assemblyName != null) {
				IAssemblyName mappedAssemblyName;
				if (this.assemblyNameMappings.TryGetValue(assemblyName, out mappedAssemblyName))
					return mappedAssemblyName;

				mappedAssemblyName = AssemblyName.ParseFullName(assemblyName);
				this.assemblyNameMappings.Add(assemblyName, mappedAssemblyName);
				return mappedAssemblyName;
			}

			return null;
		}

		/// <summary>
		/// The checks cover Field, Constructor, Property, Event and Method; any other member, such
		/// as a nested type, falls through to TypeInfo, which InitializeTypeDefinition's member
		/// switch ignores.
		/// </summary>
		private static MemberTypes GetMemberType(MemberInfo member) {
			if (member is FieldInfo) return MemberTypes.Field;
			if (member is ConstructorInfo) return MemberTypes.Constructor;
			if (member is PropertyInfo) return MemberTypes.Property;
			if (member is EventInfo) return MemberTypes.Event;
			if (member is MethodInfo) return MemberTypes.Method;
			return MemberTypes.TypeInfo;
		}

		/// <summary>
		/// Protected-and-internal and protected-or-internal both map to FamilyOrAssembly; a method
		/// matching none of the checks counts as Private.
		/// </summary>
		private static TypeMemberAccess GetTypeMemberAccess(MethodBase methodInfo) {
			if (methodInfo == null)
				throw new ArgumentNullException("methodInfo");

			if (methodInfo.IsPublic) return TypeMemberAccess.Public;
			if ((methodInfo.IsFamilyAndAssembly) || (methodInfo.IsFamilyOrAssembly)) return TypeMemberAccess.FamilyOrAssembly;
			if (methodInfo.IsFamily) return TypeMemberAccess.Family;
			if (methodInfo.IsAssembly) return TypeMemberAccess.Assembly;

			return TypeMemberAccess.Private;
		}

		/// <summary>
		/// Like GetTypeMemberAccess but returns member flags. An access matching none of the
		/// checks, including IsPrivate, gives None, which adds no access bit.
		/// </summary>
		private static TypeMemberDefinitionBase.Flags GetTypeMemberBaseAccessFlags(MethodBase methodInfo) {
			if (methodInfo.IsPublic) return TypeMemberDefinitionBase.Flags.IsPublic;
			if ((methodInfo.IsFamilyAndAssembly) || (methodInfo.IsFamilyOrAssembly)) return TypeMemberDefinitionBase.Flags.IsFamilyOrAssembly;
			if (methodInfo.IsFamily) return TypeMemberDefinitionBase.Flags.IsFamily;
			if (methodInfo.IsAssembly) return TypeMemberDefinitionBase.Flags.IsAssembly;
			if (methodInfo.IsPrivate) return TypeMemberDefinitionBase.Flags.IsPrivate;

			return TypeMemberDefinitionBase.Flags.None;
		}

		/// <summary>
		/// Checks the assembly's own definitions first, then the reference cache, and only then
		/// creates and caches a new reference, so each reflected Type maps to one object per load.
		/// </summary>
		private ITypeReference GetTypeReference(Type reflectedType) {
			if (reflectedType == null)
				throw new ArgumentNullException("reflectedType");

			TypeDefinition existingTypeDef;
			if (this.typeDefinitionMappings.TryGetValue(reflectedType, out existingTypeDef))
				return existingTypeDef;

			TypeBase existingTypeRef;
			if (this.typeReferenceMappings.TryGetValue(reflectedType, out existingTypeRef))
				return existingTypeRef;

			// Check for a generic type parameter
			if (reflectedType.IsGenericParameter) {
				// Create and initialize the type parameter
				existingTypeRef = new TypeParameter();
				// The parameter is cached before it is initialized, so a constraint that refers
				// back to it, as in T : IComparable<T>, finds this object instead of recursing
				// without end.
				this.typeReferenceMappings.Add(reflectedType, existingTypeRef);
				this.InitializeTypeParameter((TypeParameter)existingTypeRef, reflectedType);
				return existingTypeRef;
			} else {
				// Find array information
				Type elementType = reflectedType;
				List<int> arrayRankSpecifiers = null;
				int pointerLevel = 0;

				// Peels array and pointer layers down to the element type: int[][] gives ranks [1,
				// 1], int** gives pointer level 2, and both end at Int32.
				while (elementType != null) {

					// A by-ref type also has an element type but adds neither a rank nor a pointer
					// level, so ref int is described like int; InitializeParameterDefinition
					// records by-ref separately.
					if (elementType.IsArray) {
						if (arrayRankSpecifiers == null)
							arrayRankSpecifiers = new List<int>();
						arrayRankSpecifiers.Add(elementType.GetArrayRank());
					} else if (elementType.IsPointer) {
						pointerLevel += 1;
					}

					// Stops at the innermost type, which becomes the named part of the reference.
					if (!elementType.HasElementType)
						break;

					elementType = elementType.GetElementType();
				}

				// A function pointer type (delegate*) has no name; it is reflected as IntPtr, the
				// type runtimes without function pointer types report for it.
				if (elementType.IsFunctionPointer)
					elementType = typeof(IntPtr);

				TypeInfo reflectedTypeInfo = elementType.GetTypeInfo();

				// As with type parameters, the new reference is cached under the full reflected
				// type before initialization, so a recursive reference to the same type reuses it.
				if (reflectedTypeInfo.IsGenericType) {
					existingTypeRef = new ConstructedTypeReference();
					this.typeReferenceMappings.Add(reflectedType, existingTypeRef);
					this.InitializeConstructedTypeReference((ConstructedTypeReference)existingTypeRef, elementType, (arrayRankSpecifiers != null ? arrayRankSpecifiers.ToArray() : null), pointerLevel);
				} else {
					existingTypeRef = new TypeReference();
					this.typeReferenceMappings.Add(reflectedType, existingTypeRef);
					this.InitializeTypeReference((TypeReference)existingTypeRef, elementType, (arrayRankSpecifiers != null ? arrayRankSpecifiers.ToArray() : null), pointerLevel);
				}
			}

			return existingTypeRef;
		}

		/// <summary>
		/// Resolves each type argument through GetTypeReference, then fills the shared reference
		/// data (flags, assembly, qualified name) through InitializeTypeReference. A type with no
		/// arguments keeps typeArguments null.
		/// </summary>
		private void InitializeConstructedTypeReference(ConstructedTypeReference type, Type reflectedType, int[] arrayRankSpecifiers, int pointerLevel) {
			if (type == null)
				throw new ArgumentNullException("type");
			if (reflectedType == null)
				throw new ArgumentNullException("reflectedType");

			TypeInfo reflectedTypeInfo = reflectedType.GetTypeInfo();

			if (!reflectedTypeInfo.IsGenericType)
				throw new ArgumentOutOfRangeException("reflectedType");

			Type[] genericArguments = reflectedType.GetGenericArguments();

			if ((genericArguments != null) && (genericArguments.Length > 0)) {
				type.typeArguments = new TypeReferenceCollection();
				foreach (Type typeParameter in genericArguments)
					type.typeArguments.Add(this.GetTypeReference(typeParameter));
				type.typeArguments.IsReadOnlyCore = true;
			}

			this.InitializeTypeReference(type, reflectedType, arrayRankSpecifiers, pointerLevel);
		}

		/// <summary>
		/// Parameters are set only when the constructor has any, so a parameterless constructor
		/// keeps parameters null, which the structure check in InitializeTypeDefinition relies on.
		/// </summary>
		private void InitializeConstructorDefinition(ConstructorDefinition member, MemberInfo reflectedMemberInfo) {
			if (member == null)
				throw new ArgumentNullException("member");
			if (reflectedMemberInfo == null)
				throw new ArgumentNullException("reflectedMemberInfo");

			ConstructorInfo reflectedConstructorInfo = (ConstructorInfo)reflectedMemberInfo;

			this.InitializeTypeMemberBase(member, reflectedMemberInfo);

			ParameterInfo[] parameters = reflectedConstructorInfo.GetParameters();
			if ((parameters != null) && (parameters.Length > 0)) {
				member.parameters = new ParameterDefinitionCollection();

				foreach (ParameterInfo parameter in parameters) {
					ParameterDefinition newParameter = new ParameterDefinition();
					this.InitializeParameterDefinition(newParameter, parameter, member, false);
					member.parameters.Add(newParameter);
				}

				member.parameters.IsReadOnlyCore = true;
			}
		}

		/// <summary>
		/// The event's type is its delegate type, stored as returnType.
		/// </summary>
		private void InitializeEventDefinition(EventDefinition member, MemberInfo reflectedMemberInfo) {
			if (member == null)
				throw new ArgumentNullException("member");
			if (reflectedMemberInfo == null)
				throw new ArgumentNullException("reflectedMemberInfo");

			EventInfo reflectedEventInfo = (EventInfo)reflectedMemberInfo;

			this.InitializeTypeMemberBase(member, reflectedMemberInfo);

			member.returnType = (reflectedEventInfo.EventHandlerType != null ? this.GetTypeReference(reflectedEventInfo.EventHandlerType) : null);
		}

		/// <summary>
		/// The field's declared type is stored as returnType.
		/// </summary>
		private void InitializeFieldDefinition(FieldDefinition member, MemberInfo reflectedMemberInfo) {
			if (member == null)
				throw new ArgumentNullException("member");
			if (reflectedMemberInfo == null)
				throw new ArgumentNullException("reflectedMemberInfo");

			FieldInfo reflectedFieldInfo = (FieldInfo)reflectedMemberInfo;

			this.InitializeTypeMemberBase(member, reflectedMemberInfo);

			member.returnType = (reflectedFieldInfo.FieldType != null ? this.GetTypeReference(reflectedFieldInfo.FieldType) : null);
		}

		/// <summary>
		/// Fills the method part first, then attaches type parameters. Parameter types that used T
		/// were already resolved to the cached TypeParameter, so setting declaringMember here also
		/// updates those uses.
		/// </summary>
		private void InitializeGenericMethodDefinition(GenericMethodDefinition member, MemberInfo reflectedMemberInfo) {
			if (member == null)
				throw new ArgumentNullException("member");
			if (reflectedMemberInfo == null)
				throw new ArgumentNullException("reflectedMemberInfo");

			MethodInfo reflectedMethodInfo = (MethodInfo)reflectedMemberInfo;

			if (!reflectedMethodInfo.IsGenericMethodDefinition)
				throw new ArgumentOutOfRangeException("reflectedMemberInfo");

			this.InitializeMethodDefinition(member, reflectedMemberInfo);

			Type[] genericArguments = reflectedMethodInfo.GetGenericArguments();
			if ((genericArguments != null) && (genericArguments.Length > 0)) {
				member.typeParameters = new TypeParameterCollection();
				foreach (Type typeParameter in genericArguments) {
					// GetTypeReference returns a TypeParameter for a generic parameter; the
					// as-cast only drops an entry for which it returns something else.
					TypeParameter newTypeParameter = this.GetTypeReference(typeParameter) as TypeParameter;
					if (newTypeParameter != null) {
						newTypeParameter.declaringMember = member;
						member.typeParameters.Add(newTypeParameter);
					}
				}

				member.typeParameters.IsReadOnlyCore = true;
			}
		}

		/// <summary>
		/// Same pattern as for generic methods, but each parameter's declaringType points to this
		/// type. It runs after InitializeTypeDefinition, so base types and members that used T
		/// already share the same TypeParameter.
		/// </summary>
		private void InitializeGenericTypeDefinition(GenericTypeDefinition type, Type reflectedType) {
			if (type == null)
				throw new ArgumentNullException("type");
			if (reflectedType == null)
				throw new ArgumentNullException("reflectedType");

			TypeInfo reflectedTypeInfo = reflectedType.GetTypeInfo();

			if (!reflectedTypeInfo.IsGenericTypeDefinition)
				throw new ArgumentOutOfRangeException("reflectedType");

			this.InitializeTypeDefinition(type, reflectedType);

			Type[] genericArguments = reflectedType.GetGenericArguments();
			if ((genericArguments != null) && (genericArguments.Length > 0)) {
				type.typeParameters = new TypeParameterCollection();
				foreach (Type typeParameter in genericArguments) {
					TypeParameter newTypeParameter = this.GetTypeReference(typeParameter) as TypeParameter;
					if (newTypeParameter != null) {
						newTypeParameter.declaringType = type;
						type.typeParameters.Add(newTypeParameter);
					}
				}

				type.typeParameters.IsReadOnlyCore = true;
			}
		}

		/// <summary>
		/// InitializeTypeMemberBase runs first; it is the step that sets the IsExtension flag from
		/// ExtensionAttribute, which the parameter loop below reads.
		/// </summary>
		private void InitializeMethodDefinition(MethodDefinition member, MemberInfo reflectedMemberInfo) {
			if (member == null)
				throw new ArgumentNullException("member");
			if (reflectedMemberInfo == null)
				throw new ArgumentNullException("reflectedMemberInfo");

			MethodInfo reflectedMethodInfo = (MethodInfo)reflectedMemberInfo;

			this.InitializeTypeMemberBase(member, reflectedMemberInfo);

			// A return or parameter type that cannot be loaded throws TypeLoadException, which is
			// caught below, so one bad signature does not stop the load.
			try {
				member.returnType = (reflectedMethodInfo.ReturnType != null ? this.GetTypeReference(reflectedMethodInfo.ReturnType) : null);

				ParameterInfo[] parameters = reflectedMethodInfo.GetParameters();
				if ((parameters != null) && (parameters.Length > 0)) {
					// Only the first parameter can be the extension target: isExtension is cleared
					// after the first pass, so in Trim(this string s, int n) only s is flagged.
					bool isExtension = member.IsExtension;

					member.parameters = new ParameterDefinitionCollection();

					foreach (ParameterInfo parameter in parameters) {
						ParameterDefinition newParameter = new ParameterDefinition();
						this.InitializeParameterDefinition(newParameter, parameter, member, isExtension);
						member.parameters.Add(newParameter);
						isExtension = false;
					}

					member.parameters.IsReadOnlyCore = true;
				}
			} catch (TypeLoadException) {
				// If unable to retrieve return type or parameters, just leave them undefined
			}
		}

		/// <summary>
		/// Operators are modelled exactly like methods; the operator flag comes from
		/// InitializeTypeMemberBase.
		/// </summary>
		private void InitializeOperatorDefinition(OperatorDefinition member, MemberInfo reflectedMemberInfo) {
			if (member == null)
				throw new ArgumentNullException("member");
			if (reflectedMemberInfo == null)
				throw new ArgumentNullException("reflectedMemberInfo");

			this.InitializeMethodDefinition(member, reflectedMemberInfo);
		}

		/// <summary>
		/// Links the parameter to its member, resolves its type and turns reflection attributes
		/// into flags. ref and out parameters both get IsByReference, and out parameters also get
		/// IsOutput.
		/// </summary>
		private void InitializeParameterDefinition(ParameterDefinition parameter, ParameterInfo reflectedParameterInfo, ITypeMemberDefinition declaringMemberDef, bool isExtension) {
			if (parameter == null)
				throw new ArgumentNullException("parameter");
			if (reflectedParameterInfo == null)
				throw new ArgumentNullException("reflectedParameterInfo");

			parameter.declaringMember = declaringMemberDef;
			parameter.name = reflectedParameterInfo.Name;
			parameter.type = (reflectedParameterInfo.ParameterType != null ? this.GetTypeReference(reflectedParameterInfo.ParameterType) : null);

			if ((reflectedParameterInfo.ParameterType != null) && (reflectedParameterInfo.ParameterType.IsByRef))
				parameter.flags |= ParameterDefinition.Flags.IsByReference;

			if (isExtension)
				parameter.flags |= ParameterDefinition.Flags.IsExtension;

			if (reflectedParameterInfo.IsOptional)
				parameter.flags |= ParameterDefinition.Flags.IsOptional;

			if (reflectedParameterInfo.IsOut)
				parameter.flags |= ParameterDefinition.Flags.IsOutput;

			// ParamArrayAttribute is looked for only on array-typed parameters.
			if ((reflectedParameterInfo.ParameterType != null) && (reflectedParameterInfo.ParameterType.IsArray)) {
				IEnumerable<Attribute> customAttributes = reflectedParameterInfo.GetCustomAttributes(true).Cast<Attribute>();
				if (customAttributes != null) {
					foreach (Attribute customAttribute in customAttributes) {
						if (customAttribute is ParamArrayAttribute) {
							parameter.flags |= ParameterDefinition.Flags.IsParameterArray;
						}
					}
				}
			}
		}

		/// <summary>
		/// A property's kind comes from InitializeTypeMemberBase, and its access and modifiers come
		/// from its accessors. The getter drives them, the setter is used only when there is no
		/// getter, and differing accessor access is recorded with extra flags.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void InitializePropertyDefinition(PropertyDefinition member, MemberInfo reflectedMemberInfo) {
			if (member == null)
				throw new ArgumentNullException("member");
			if (reflectedMemberInfo == null)
				throw new ArgumentNullException("reflectedMemberInfo");

			PropertyInfo reflectedPropertyInfo = (PropertyInfo)reflectedMemberInfo;

			this.InitializeTypeMemberBase(member, reflectedMemberInfo);

			member.returnType = (reflectedPropertyInfo.PropertyType != null ? this.GetTypeReference(reflectedPropertyInfo.PropertyType) : null);

			// Passing true also returns non-public accessors, so a private setter is still seen.
			MethodInfo getMethodInfo = reflectedPropertyInfo.CanRead ? reflectedPropertyInfo.GetGetMethod(true) : null;
			MethodInfo setMethodInfo = reflectedPropertyInfo.CanWrite ? reflectedPropertyInfo.GetSetMethod(true) : null;

			// Only a property with exactly one accessor gets the read-only or write-only flag.
			if ((reflectedPropertyInfo.CanRead) && (!reflectedPropertyInfo.CanWrite))
				member.flags |= TypeMemberDefinitionBase.Flags.IsReadOnly;

			if ((reflectedPropertyInfo.CanWrite) && (!reflectedPropertyInfo.CanRead))
				member.flags |= TypeMemberDefinitionBase.Flags.IsWriteOnly;

			// Index parameters make this an indexer; they are stored like method parameters.
			ParameterInfo[] indexParameters = reflectedPropertyInfo.GetIndexParameters();
			if ((indexParameters != null) && (indexParameters.Length > 0)) {
				member.parameters = new ParameterDefinitionCollection();

				foreach (ParameterInfo indexParameter in indexParameters) {
					ParameterDefinition newParameter = new ParameterDefinition();
					this.InitializeParameterDefinition(newParameter, indexParameter, member, false);
					member.parameters.Add(newParameter);
				}

				member.parameters.IsReadOnlyCore = true;
			}

			#region Determine Advanced Flags

			{
				string defaultMemberName;
				// A property whose name matches the type's DefaultMemberAttribute name, typically
				// Item for an indexer, is marked as the default member.
				if ((reflectedPropertyInfo.DeclaringType != null) && (this.defaultMemberNames.TryGetValue(reflectedPropertyInfo.DeclaringType, out defaultMemberName)) && (member.name == defaultMemberName))
					member.flags |= TypeMemberDefinitionBase.Flags.IsDefault;

				// Check for get method
				if (getMethodInfo != null) {
					// A getter's access and modifiers describe the whole property.
					member.flags |= BinaryAssemblyLoader.GetTypeMemberBaseAccessFlags(getMethodInfo);
					if (getMethodInfo.IsAbstract) member.flags |= TypeMemberDefinitionBase.Flags.IsAbstract;
					if (getMethodInfo.IsFinal) member.flags |= TypeMemberDefinitionBase.Flags.IsFinal;
					if (getMethodInfo.IsStatic) member.flags |= TypeMemberDefinitionBase.Flags.IsStatic;
					if (getMethodInfo.IsVirtual) member.flags |= TypeMemberDefinitionBase.Flags.IsVirtual;
				}
					// Check for only set method
				else if (setMethodInfo != null) {
					member.flags |= BinaryAssemblyLoader.GetTypeMemberBaseAccessFlags(setMethodInfo);
					if (setMethodInfo.IsAbstract) member.flags |= TypeMemberDefinitionBase.Flags.IsAbstract;
					if (setMethodInfo.IsFinal) member.flags |= TypeMemberDefinitionBase.Flags.IsFinal;
					if (setMethodInfo.IsStatic) member.flags |= TypeMemberDefinitionBase.Flags.IsStatic;
					if (setMethodInfo.IsVirtual) member.flags |= TypeMemberDefinitionBase.Flags.IsVirtual;
				}

				// Only when both accessors exist and their access flags differ. The flags with the
				// larger enum value become the property's access, and the other accessor's access
				// is recorded as the changed, restrictive one.
				if ((getMethodInfo != null) && (setMethodInfo != null)) {
					TypeMemberDefinitionBase.Flags getAccessFlags = BinaryAssemblyLoader.GetTypeMemberBaseAccessFlags(getMethodInfo);
					TypeMemberDefinitionBase.Flags setAccessFlags = BinaryAssemblyLoader.GetTypeMemberBaseAccessFlags(setMethodInfo);
					if (getAccessFlags != setAccessFlags) {
						// Bits in this mask are cleared before the combined access is written.
						member.flags &= ((TypeMemberDefinitionBase.Flags)(~0x3C0));

						TypeMemberDefinitionBase.Flags restrictiveFlags;
						// When the getter's value is smaller, the getter is marked as the changed
						// accessor, and the reverse.
						if (getAccessFlags < setAccessFlags) {
							member.flags |= (setAccessFlags | TypeMemberDefinitionBase.Flags.PropertyGetAccessorAccessChange);
							restrictiveFlags = getAccessFlags;
						} else {
							member.flags |= (getAccessFlags | TypeMemberDefinitionBase.Flags.PropertySetAccessorAccessChange);
							restrictiveFlags = setAccessFlags;
						}

						// A restrictive access of IsPublic or None adds no accessor flag.
						switch (restrictiveFlags) {
							case TypeMemberDefinitionBase.Flags.IsPrivate:
								member.flags |= TypeMemberDefinitionBase.Flags.PropertyAccessorIsPrivate;
								break;
							case TypeMemberDefinitionBase.Flags.IsAssembly:
								member.flags |= TypeMemberDefinitionBase.Flags.PropertyAccessorIsAssembly;
								break;
							case TypeMemberDefinitionBase.Flags.IsFamily:
								member.flags |= TypeMemberDefinitionBase.Flags.PropertyAccessorIsFamily;
								break;
							case TypeMemberDefinitionBase.Flags.IsFamilyOrAssembly:
								member.flags |= TypeMemberDefinitionBase.Flags.PropertyAccessorIsFamilyOrAssembly;
								break;
						}
					}
				}
			}
			#endregion
		}

		/// <summary>
		/// Sets kind, access, generic, abstract and sealed flags, plus flags from recognized
		/// attributes; it is shared by definitions, references and type parameters.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void InitializeTypeBase(TypeBase type, Type reflectedType) {
			if (type == null)
				throw new ArgumentNullException("type");
			if (reflectedType == null)
				throw new ArgumentNullException("reflectedType");

			TypeInfo reflectedTypeInfo = reflectedType.GetTypeInfo();

			// Enums are value types and delegates are classes, so those two checks must come
			// before the structure and class checks.
			if (reflectedType.IsSubclassOf(typeof(Enum))) type.flags |= TypeBase.Flags.IsEnumeration;
			else if (reflectedTypeInfo.IsInterface) type.flags |= TypeBase.Flags.IsInterface;
			else if (reflectedTypeInfo.IsValueType) type.flags |= TypeBase.Flags.IsStructure;
			else if (reflectedType.IsSubclassOf(typeof(MulticastDelegate))) type.flags |= TypeBase.Flags.IsDelegate;
			else if (reflectedTypeInfo.IsClass) type.flags |= TypeBase.Flags.IsClass;

			// A top-level type that is not public is treated as assembly-visible; nested
			// protected-and-internal and protected-or-internal both become IsFamilyOrAssembly.
			if (reflectedTypeInfo.IsPublic) type.flags |= TypeBase.Flags.IsPublic;
			else if (!reflectedTypeInfo.IsNested) type.flags |= TypeBase.Flags.IsAssembly;
			else if (reflectedTypeInfo.IsNestedPrivate) type.flags |= TypeBase.Flags.IsPrivate;
			else if (reflectedTypeInfo.IsNestedAssembly) type.flags |= TypeBase.Flags.IsAssembly;
			else if (reflectedTypeInfo.IsNestedFamily) type.flags |= TypeBase.Flags.IsFamily;
			else if ((reflectedTypeInfo.IsNestedFamANDAssem) || (reflectedTypeInfo.IsNestedFamORAssem)) type.flags |= TypeBase.Flags.IsFamilyOrAssembly;
			else if (reflectedTypeInfo.IsNestedPublic) type.flags |= TypeBase.Flags.IsPublic;

			if (reflectedTypeInfo.IsGenericType) type.flags |= TypeBase.Flags.IsGenericType;
			if (reflectedTypeInfo.IsGenericTypeDefinition) type.flags |= TypeBase.Flags.IsGenericTypeDefinition;

			if (reflectedTypeInfo.IsAbstract) type.flags |= TypeBase.Flags.IsAbstract;
			if (reflectedTypeInfo.IsSealed) type.flags |= TypeBase.Flags.IsSealed;

			// Attributes are matched by full type-name string, so, for example, the Visual Basic
			// StandardModuleAttribute is recognized without a compile-time reference to its type.
			try {
				IEnumerable<Attribute> customAttributes = reflectedTypeInfo.GetCustomAttributes(true).Cast<Attribute>();
				if (customAttributes != null) {
					foreach (Attribute customAttribute in customAttributes) {
						if (customAttribute != null) {
							// If an attribute type cannot be resolved, the exception ends the
							// scan; flags set before it are kept and later attributes are skipped.
							switch (customAttribute.GetType().FullName) {
								case "Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute":
									type.flags |= TypeBase.Flags.IsStandardModule;
									break;

								case "System.ComponentModel.EditorBrowsableAttribute":
									EditorBrowsableAttribute editorBrowsableAttr = customAttribute as EditorBrowsableAttribute;
									if (editorBrowsableAttr != null) {
										switch (editorBrowsableAttr.State) {
											case EditorBrowsableState.Never:
												type.flags |= TypeBase.Flags.IsHidden;
												break;
											case EditorBrowsableState.Advanced:
												type.flags |= TypeBase.Flags.IsAdvanced;
												break;
										}
									}
									break;

								case "System.ObsoleteAttribute":
									type.flags |= TypeBase.Flags.IsObsolete;
									break;

								case "System.Reflection.DefaultMemberAttribute":
									DefaultMemberAttribute defaultMemberAttr = customAttribute as DefaultMemberAttribute;
									// Recorded for InitializePropertyDefinition, which runs later
									// for this type's properties.
									if ((defaultMemberAttr != null) && (!String.IsNullOrEmpty(defaultMemberAttr.MemberName)))
										this.defaultMemberNames[reflectedType] = defaultMemberAttr.MemberName;
									break;

								case "System.Runtime.CompilerServices.ExtensionAttribute":
									type.flags |= TypeBase.Flags.IsExtension;
									break;
							}
						}
					}
				}
			} catch (FileNotFoundException) {
				// An attribute cannot be loaded
			} catch (TypeLoadException) {
				// An attribute cannot be loaded
			}
		}

		/// <summary>
		/// Fills a definition: base flags, assembly, declaring type, name, qualified name, base
		/// types and exported members. Members are sorted by name, and structures without a
		/// parameterless instance constructor get an implicit one.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void InitializeTypeDefinition(TypeDefinition type, Type reflectedType) {
			if (type == null)
				throw new ArgumentNullException("type");
			if (reflectedType == null)
				throw new ArgumentNullException("reflectedType");

			TypeInfo reflectedTypeInfo = reflectedType.GetTypeInfo();

			// InitializeTypeBase must run before the members so the DefaultMemberAttribute name is
			// recorded when properties look it up.
			this.InitializeTypeBase(type, reflectedType);

			if (reflectedTypeInfo.Assembly != null)
				type.assemblyName = this.GetAssemblyName(reflectedTypeInfo.Assembly);

			// An exported nested type always has an exported declaring type, which is already in
			// typeDefinitionMappings, so this resolves to its TypeDefinition; anything else casts
			// to null.
			type.declaringType = (reflectedType.DeclaringType != null ? this.GetTypeReference(reflectedType.DeclaringType) as ITypeDefinition : null);
			// "List`1" becomes "List"; the type parameters are attached separately.
			type.name = BinaryAssemblyLoader.StripGenericParameterCountMark(reflectedType.Name);
			type.@namespace = reflectedType.Namespace;
			type.qualifiedName = CreateQualifiedName(reflectedType, null, 0);

			// GetInterfaces returns every interface the type implements, including inherited ones;
			// an interface with no base interfaces has a null BaseType and ends up with baseTypes
			// null.
			Type[] implementedInterfaces = reflectedType.GetInterfaces();
			if ((reflectedTypeInfo.BaseType != null) || ((implementedInterfaces != null) && (implementedInterfaces.Length > 0))) {
				type.baseTypes = new TypeReferenceCollection();

				if (reflectedTypeInfo.BaseType != null)
					type.baseTypes.Add(this.GetTypeReference(reflectedTypeInfo.BaseType));

				if (implementedInterfaces != null) {
					foreach (Type implementedInterface in implementedInterfaces) {
						type.baseTypes.Add(this.GetTypeReference(implementedInterface));
					}
				}

				// The base class comes first in the collection, followed by the interfaces.
				type.baseTypes.IsReadOnlyCore = true;
			}

			// DeclaredMembers lists only members declared on this type, not inherited ones. Nested
			// types among them map to TypeInfo and are skipped; they reach their parent through
			// AddNestedType instead.
			IEnumerable<MemberInfo> memberInfos = reflectedTypeInfo.DeclaredMembers;
			if ((memberInfos != null) && (memberInfos.Any())) {
				List<ITypeMemberDefinition> members = new List<ITypeMemberDefinition>();

				foreach (MemberInfo memberInfo in memberInfos) {
					if ((memberInfo != null) && (BinaryAssemblyLoader.IsExported(memberInfo))) {
						TypeMemberDefinitionBase member = null;

						switch (BinaryAssemblyLoader.GetMemberType(memberInfo)) {
							case MemberTypes.Constructor:
								member = new ConstructorDefinition();
								this.InitializeConstructorDefinition((ConstructorDefinition)member, memberInfo);
								break;

							case MemberTypes.Event:
								member = new EventDefinition();
								this.InitializeEventDefinition((EventDefinition)member, memberInfo);
								break;

							case MemberTypes.Field:
								member = new FieldDefinition();
								this.InitializeFieldDefinition((FieldDefinition)member, memberInfo);
								break;

							case MemberTypes.Method:
								MethodInfo methodInfo = (MethodInfo)memberInfo;

								// Special-name methods include property and event accessors, which
								// are modelled through their property or event; only "op_" methods
								// are kept here, as operators.
								if (methodInfo.IsSpecialName) {
									if ((methodInfo.Name != null) && (methodInfo.Name.StartsWith("op_", StringComparison.OrdinalIgnoreCase))) {
										member = new OperatorDefinition();
										this.InitializeOperatorDefinition((OperatorDefinition)member, memberInfo);
									}
								} else if (methodInfo.IsGenericMethodDefinition) {
									member = new GenericMethodDefinition();
									this.InitializeGenericMethodDefinition((GenericMethodDefinition)member, memberInfo);
								} else {
									member = new MethodDefinition();
									this.InitializeMethodDefinition((MethodDefinition)member, memberInfo);
								}
								break;

							case MemberTypes.Property:
								member = new PropertyDefinition();
								this.InitializePropertyDefinition((PropertyDefinition)member, memberInfo);
								break;
						}

						if (member != null)
							members.Add(member);
					}
				}

				// If this is a structure without a parameterless instance constructor, add an implicit one
				if ((type.Kind == TypeDefinitionKind.Structure) && (!members.Any(m => (m.Kind == TypeMemberDefinitionKind.Constructor) && (!m.IsStatic) && ((m.Parameters == null) || (!m.Parameters.Any())))))
					members.Add(new ImplicitDefaultConstructorDefinition(type));

				if (members.Count > 0) {
					// Ordinal sort by name. List.Sort is not stable, so overloads sharing a name
					// may appear in any relative order.
					members.Sort((x, y) => String.Compare(x.Name, y.Name, StringComparison.Ordinal));

					type.members = new TypeMemberDefinitionCollection();
					foreach (ITypeMemberDefinition member in members)
						type.members.Add(member);
					type.members.IsReadOnlyCore = true;
				}
			}
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void InitializeTypeMemberBase(TypeMemberDefinitionBase member, MemberInfo reflectedMemberInfo) {
			if (member == null)
				throw new ArgumentNullException("member");
			if (reflectedMemberInfo == null)
				throw new ArgumentNullException("reflectedMemberInfo");

			member.declaringType = (reflectedMemberInfo.DeclaringType != null ? this.GetTypeReference(reflectedMemberInfo.DeclaringType) as ITypeDefinition : null);
			member.name = reflectedMemberInfo.Name;

			switch (BinaryAssemblyLoader.GetMemberType(reflectedMemberInfo)) {
				case MemberTypes.Constructor:
					ConstructorInfo constructorInfo = (ConstructorInfo)reflectedMemberInfo;
					member.flags |= (TypeMemberDefinitionBase.Flags.IsConstructor | BinaryAssemblyLoader.GetTypeMemberBaseAccessFlags(constructorInfo));
					if (constructorInfo.IsStatic) member.flags |= TypeMemberDefinitionBase.Flags.IsStatic;
					break;
				case MemberTypes.Event:
					EventInfo eventInfo = (EventInfo)reflectedMemberInfo;
					member.flags |= TypeMemberDefinitionBase.Flags.IsEvent;
					// GetAddMethod and its siblings without arguments return only public
					// accessors, so an event with no public accessor gets no access or static
					// flags.
					MethodInfo accessorInfo = eventInfo.GetAddMethod() ?? eventInfo.GetRemoveMethod() ?? eventInfo.GetRaiseMethod();
					if (accessorInfo != null) {
						member.flags |= BinaryAssemblyLoader.GetTypeMemberBaseAccessFlags(accessorInfo);
						if (accessorInfo.IsStatic) member.flags |= TypeMemberDefinitionBase.Flags.IsStatic;
					}
					break;
				case MemberTypes.Field:
					FieldInfo fieldInfo = (FieldInfo)reflectedMemberInfo;
					member.flags |= TypeMemberDefinitionBase.Flags.IsField;

					if (fieldInfo.IsPublic) member.flags |= TypeMemberDefinitionBase.Flags.IsPublic;
					else if ((fieldInfo.IsFamilyAndAssembly) || (fieldInfo.IsFamilyOrAssembly)) member.flags |= TypeMemberDefinitionBase.Flags.IsFamilyOrAssembly;
					else if (fieldInfo.IsFamily) member.flags |= TypeMemberDefinitionBase.Flags.IsFamily;
					else if (fieldInfo.IsAssembly) member.flags |= TypeMemberDefinitionBase.Flags.IsAssembly;
					else if (fieldInfo.IsPrivate) member.flags |= TypeMemberDefinitionBase.Flags.IsPrivate;

					if (fieldInfo.IsInitOnly) member.flags |= TypeMemberDefinitionBase.Flags.IsReadOnly;
					if (fieldInfo.IsLiteral) member.flags |= TypeMemberDefinitionBase.Flags.IsLiteral;
					if (fieldInfo.IsStatic) member.flags |= TypeMemberDefinitionBase.Flags.IsStatic;
					break;
				case MemberTypes.Method:
					MethodInfo methodInfo = (MethodInfo)reflectedMemberInfo;
					// The same "op_" rule as InitializeTypeDefinition decides between the operator
					// and method kind flags.
					member.flags |= ((methodInfo.IsSpecialName) && (methodInfo.Name.StartsWith("op_", StringComparison.OrdinalIgnoreCase)) ? TypeMemberDefinitionBase.Flags.IsOperator : TypeMemberDefinitionBase.Flags.IsMethod);
					member.flags |= BinaryAssemblyLoader.GetTypeMemberBaseAccessFlags(methodInfo);
					if (methodInfo.IsAbstract) member.flags |= TypeMemberDefinitionBase.Flags.IsAbstract;
					if (methodInfo.IsFinal) member.flags |= TypeMemberDefinitionBase.Flags.IsFinal;
					if (methodInfo.IsGenericMethod) member.flags |= TypeMemberDefinitionBase.Flags.IsGenericMethod;
					if (methodInfo.IsGenericMethodDefinition) member.flags |= TypeMemberDefinitionBase.Flags.IsGenericMethodDefinition;
					if (methodInfo.IsStatic) member.flags |= TypeMemberDefinitionBase.Flags.IsStatic;
					if (methodInfo.IsVirtual) member.flags |= TypeMemberDefinitionBase.Flags.IsVirtual;
					break;
				case MemberTypes.Property:
					// Only the kind is set here; a property's access and modifiers come from its
					// accessors in InitializePropertyDefinition.
					member.flags |= TypeMemberDefinitionBase.Flags.IsProperty;
					break;
			}

			#region Determine Advanced Flags

			// Only TypeLoadException is caught here; flags found before it are kept.
			try {
				IEnumerable<Attribute> customAttributes = null;
				customAttributes = reflectedMemberInfo.GetCustomAttributes(true).Cast<Attribute>();

				if (customAttributes != null) {
					foreach (Attribute customAttribute in customAttributes) {
						if (customAttribute != null) {
							switch (customAttribute.GetType().FullName) {
								case "System.ComponentModel.EditorBrowsableAttribute":
									EditorBrowsableAttribute editorBrowsableAttr = customAttribute as EditorBrowsableAttribute;
									if (editorBrowsableAttr != null) {
										switch (editorBrowsableAttr.State) {
											case EditorBrowsableState.Never:
												member.flags |= TypeMemberDefinitionBase.Flags.IsHidden;
												break;
											case EditorBrowsableState.Advanced:
												member.flags |= TypeMemberDefinitionBase.Flags.IsAdvanced;
												break;
										}
									}
									break;

								case "System.ObsoleteAttribute":
									member.flags |= TypeMemberDefinitionBase.Flags.IsObsolete;
									break;

								case "System.Runtime.CompilerServices.ExtensionAttribute":
									member.flags |= TypeMemberDefinitionBase.Flags.IsExtension;
									break;

							}
						}
					}
				}
			} catch (TypeLoadException) {
				// An attribute cannot be loaded
			}
			#endregion
		}

		/// <summary>
		/// Records the parameter's GenericParameterAttributes, its position and its constraint
		/// types. The constraints are stored as baseTypes through GetTypeReference, which can come
		/// back to this cached parameter.
		/// </summary>
		private void InitializeTypeParameter(TypeParameter type, Type reflectedType) {
			if (type == null)
				throw new ArgumentNullException("type");
			if (reflectedType == null)
				throw new ArgumentNullException("reflectedType");

			TypeInfo reflectedTypeInfo = reflectedType.GetTypeInfo();

			if (!reflectedType.IsGenericParameter)
				throw new ArgumentOutOfRangeException("reflectedType");

			this.InitializeTypeBase(type, reflectedType);

			type.attributes = reflectedTypeInfo.GenericParameterAttributes;
			type.name = BinaryAssemblyLoader.StripGenericParameterCountMark(reflectedType.Name);
			type.typeParameterPosition = reflectedType.GenericParameterPosition;

			Type[] constraintTypes = reflectedTypeInfo.GetGenericParameterConstraints();
			if ((constraintTypes != null) && (constraintTypes.Length > 0)) {
				type.baseTypes = new TypeReferenceCollection();

				foreach (Type constraintType in constraintTypes) {
					type.baseTypes.Add(this.GetTypeReference(constraintType));
				}

				type.baseTypes.IsReadOnlyCore = true;
			}
		}

		/// <summary>
		/// Unlike a definition, a reference's qualified name carries the array ranks and pointer
		/// level peeled off by GetTypeReference.
		/// </summary>
		private void InitializeTypeReference(TypeReference type, Type reflectedType, int[] arrayRankSpecifiers, int pointerLevel) {
			if (type == null)
				throw new ArgumentNullException("type");
			if (reflectedType == null)
				throw new ArgumentNullException("reflectedType");

			TypeInfo reflectedTypeInfo = reflectedType.GetTypeInfo();

			this.InitializeTypeBase(type, reflectedType);

			if (reflectedTypeInfo.Assembly != null)
				type.assemblyName = this.GetAssemblyName(reflectedTypeInfo.Assembly);

			type.qualifiedName = BinaryAssemblyLoader.CreateQualifiedName(reflectedType, arrayRankSpecifiers, pointerLevel);
		}

		/// <summary>
		/// A nested type counts only if it is public, protected or protected-or-internal and its
		/// declaring type also counts, checked recursively; a top-level type counts if it is public
		/// and not named "__ComObject".
		/// </summary>
		private static bool IsExported(Type type) {
			if (type == null)
				return false;

			TypeInfo reflectedTypeInfo = type.GetTypeInfo();

			try {
				if (type.IsNested) {
					// Example: C nested public in B, nested protected in public A, counts; make B
					// private and C no longer does.
					if ((reflectedTypeInfo.IsNestedPublic) || (reflectedTypeInfo.IsNestedFamily) || (reflectedTypeInfo.IsNestedFamORAssem))
						return BinaryAssemblyLoader.IsExported(type.DeclaringType);
					else
						return false;
				} else {
					return ((reflectedTypeInfo.IsPublic) && (type.Name != "__ComObject"));
				}
			} catch (SecurityException) {
				// Handle obfuscated assembly causing a System.Security.SecurityException: Can't Resolve Security Attribute
				return false;
			}
		}

		/// <summary>
		/// Decides member visibility from the access of the member itself or its accessors, and
		/// keeps it when the enum value is at least Family's.
		/// </summary>
		private static bool IsExported(MemberInfo memberInfo) {
			TypeMemberAccess access = TypeMemberAccess.Private;

			switch (GetMemberType(memberInfo)) {
				case MemberTypes.Constructor:
					ConstructorInfo constructorInfo = (ConstructorInfo)memberInfo;
					access = GetTypeMemberAccess(constructorInfo);
					break;

				case MemberTypes.Event:
					EventInfo eventInfo = (EventInfo)memberInfo;
					// As in InitializeTypeMemberBase, only public event accessors are found, so an
					// event without one stays Private and is dropped.
					MethodInfo accessorInfo = eventInfo.GetAddMethod() ?? eventInfo.GetRemoveMethod() ?? eventInfo.GetRaiseMethod();
					if (accessorInfo != null) {
						access = GetTypeMemberAccess(accessorInfo);
					}
					break;

				case MemberTypes.Field:
					FieldInfo fieldInfo = (FieldInfo)memberInfo;
					if (fieldInfo.IsPublic) access = TypeMemberAccess.Public;
					else if ((fieldInfo.IsFamilyAndAssembly) || (fieldInfo.IsFamilyOrAssembly)) access = TypeMemberAccess.FamilyOrAssembly;
					else if (fieldInfo.IsFamily) access = TypeMemberAccess.Family;
					else if (fieldInfo.IsAssembly) access = TypeMemberAccess.Assembly;
					else access = TypeMemberAccess.Private;

					break;

				case MemberTypes.Method:
					MethodInfo methodInfo = (MethodInfo)memberInfo;
					access = GetTypeMemberAccess(methodInfo);
					break;

				case MemberTypes.Property:
					PropertyInfo propertyInfo = (PropertyInfo)memberInfo;
					MethodInfo getMethodInfo = propertyInfo.CanRead ? propertyInfo.GetGetMethod(true) : null;
					MethodInfo setMethodInfo = propertyInfo.CanWrite ? propertyInfo.GetSetMethod(true) : null;
					TypeMemberAccess getAccess = (getMethodInfo != null ? BinaryAssemblyLoader.GetTypeMemberAccess(getMethodInfo) : TypeMemberAccess.Private);
					TypeMemberAccess setAccess = (setMethodInfo != null ? BinaryAssemblyLoader.GetTypeMemberAccess(setMethodInfo) : TypeMemberAccess.Private);
					// A property takes the larger access value of its two accessors, and a missing
					// accessor counts as Private, so a public getter alone makes the property
					// visible.
					access = (getAccess >= setAccess ? getAccess : setAccess);
					break;
			}

			// The comparison uses the enum's numeric order, so this depends on the ordering of
			// TypeMemberAccess values.
			return ((int)access >= (int)TypeMemberAccess.Family);
		}

		/// <summary>
		/// Collections sealed by an earlier load are unsealed before being cleared, and
		/// GlobalNamespace returns null until the next load completes.
		/// </summary>
		private void Reset() {
			this.assemblyNameMappings.Clear();
			this.assemblyReferences.IsReadOnlyCore = false;
			this.assemblyReferences.Clear();
			this.defaultMemberNames.Clear();
			this.typeDefinitionMappings.Clear();
			this.typeDefinitions.Clear();
			this.typeReferenceMappings.Clear();
			this.globalNamespace = null;
			this.namespaces.IsReadOnlyCore = false;
			this.namespaces.Clear();
		}

		/// <summary>
		/// Cuts the name at its last backtick: "Dictionary`2" becomes "Dictionary"; a name without
		/// a backtick, and null, are returned unchanged.
		/// </summary>
		internal static string StripGenericParameterCountMark(string name) {
			if (name != null) {
				int markerPosition = name.LastIndexOf('`');
				if (markerPosition != -1)
					return name.Substring(0, markerPosition);
			}

			return name;
		}

		public IBinaryAssemblyReferenceCollection AssemblyReferences {
			get { return this.assemblyReferences; }
		}

		public INamespaceDefinition GlobalNamespace {
			// Null before the first load and during a load until the namespace tree is built.
			get { return this.globalNamespace; }
		}

		/// <summary>
		/// Reflection path. It resets state, records the assembly name, builds and initializes
		/// definitions for every exported type, then builds the namespace tree and flat list. The
		/// return value is false when some types could not be loaded.
		/// </summary>
		public bool LoadAllTypes(System.Reflection.Assembly assembly) {
			if (assembly == null)
				throw new ArgumentNullException("assembly");

			// Reset must come first, since the caches and collections from any earlier load would
			// otherwise mix in.
			this.Reset();
			this.CreateAssemblyReferences(assembly);
			bool result = this.CreateTypeMappings(assembly);

			// Create the namespace hierarchy
			NamespaceData namespaceDataRoot = BinaryAssemblyLoader.CreateNamespaceDataHierarchy(this.typeDefinitions);
			// Nested types are attached to their declaring types while the hierarchy is built, so
			// only top-level types appear directly in namespaces.
			this.globalNamespace = this.CreateNamespaceDefinition(namespaceDataRoot);
			// Flattens the tree into the list that Namespaces exposes, then seals it.
			this.AppendToNamespaceCollection(namespaces, this.globalNamespace);
			this.namespaces.IsReadOnlyCore = true;

			return result;
		}

		/// <summary>
		/// Builds only the namespace tree and assembly references from definitions that already
		/// exist; no reflection runs and the type caches stay empty.
		/// </summary>
		public void LoadAllTypes(IAssemblyName assemblyName, IEnumerable<IAssemblyName> referencedAssemblyNames, IList<ITypeDefinition> types) {
			if (referencedAssemblyNames == null)
				throw new ArgumentNullException("referencedAssemblyNames");
			if (types == null)
				throw new ArgumentNullException("types");

			this.Reset();
			this.CreateAssemblyReferences(assemblyName, referencedAssemblyNames);
			// The caller's list object itself becomes typeDefinitions, after Reset has cleared the
			// previous one.
			this.typeDefinitions = types;

			// Create the namespace hierarchy
			NamespaceData namespaceDataRoot = BinaryAssemblyLoader.CreateNamespaceDataHierarchy(this.typeDefinitions);
			// Same tree-building steps as the reflection overload.
			this.globalNamespace = this.CreateNamespaceDefinition(namespaceDataRoot);
			this.AppendToNamespaceCollection(namespaces, this.globalNamespace);
			this.namespaces.IsReadOnlyCore = true;
		}

		/// <summary>
		/// The flattened, sealed namespace list from the last load, root first.
		/// </summary>
		public INamespaceDefinitionCollection Namespaces {
			get { return this.namespaces; }
		}

	}
}
