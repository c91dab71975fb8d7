using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	public class BinaryAssemblySerializer {

		#region Serialization Data

		/// <summary>
		/// Holds per-pass state. On save it maps each type to a stable index. On load it holds
		/// created instances by index and shares repeated names and strings so identical text is
		/// stored once.
		/// </summary>
		private class SerializationData {

			private Dictionary<string, IAssemblyName> cachedAssemblyNames = new Dictionary<string, IAssemblyName>();
			private Dictionary<string, IQualifiedName> cachedQualifiedNames = new Dictionary<string, IQualifiedName>();
			private Dictionary<string, ISimpleName> cachedSimpleNames = new Dictionary<string, ISimpleName>();
			private Dictionary<string, string> cachedStrings = new Dictionary<string, string>();
			private Dictionary<ITypeReference, Int32> typeToIndexMappings = new Dictionary<ITypeReference, Int32>();
			private IList<TypeReferenceData> types = new List<TypeReferenceData>();

			/// <summary>
			/// Adds type reference data.
			/// </summary>
			/// <param name="kind">The kind of serialization data to add.</param>
			/// <returns>The type reference data that was added.</returns>
			public TypeReferenceData AddForKind(SerializedTypeKind kind) {
				ITypeReference typeRef = null;
				switch (kind) {
					case SerializedTypeKind.GenericTypeDefinition:
						typeRef = new GenericTypeDefinition();
						break;
					case SerializedTypeKind.TypeDefinition:
						typeRef = new TypeDefinition();
						break;
					case SerializedTypeKind.TypeParameter:
						typeRef = new TypeParameter();
						break;
					default:
						typeRef = new TypeReference();
						break;
				}
				return this.AddType(typeRef);
			}

			/// <summary>
			/// Adds type reference data.
			/// </summary>
			/// <param name="typeRef">The type reference data to add.</param>
			/// <returns>The type reference data that was added.</returns>
			public TypeReferenceData AddType(ITypeReference typeRef) {
				// An index equals the list position at insertion, so indexes are dense and start
				// at 0. GetType and GetTypeData rely on that equality.
				TypeReferenceData data = new TypeReferenceData() {
					ReferenceIndex = this.types.Count,
					Type = typeRef
				};

				this.types.Add(data);
				// A type added twice gets a new entry, and the map points at the later index.
				// GetTypeData avoids this by checking the map first.
				this.typeToIndexMappings[typeRef] = data.ReferenceIndex;

				return data;
			}

			/// <summary>
			/// Gets an assembly name based on its full name string.
			/// </summary>
			/// <param name="fullName">The full name to get an assembly name from.</param>
			/// <returns>The shared assembly name.</returns>
			public IAssemblyName GetAssemblyName(string fullName) {
				if (fullName != null) {
					IAssemblyName assemblyName;
					if (!this.cachedAssemblyNames.TryGetValue(fullName, out assemblyName)) {
						assemblyName = AssemblyName.ParseFullName(fullName);
						this.cachedAssemblyNames[fullName] = assemblyName;
					}
					return assemblyName;
				}
				return null;
			}

			/// <summary>
			/// Gets a qualified name based on a passed-in one.
			/// </summary>
			/// <param name="qualifiedName">The qualified name to get a new one from.</param>
			/// <returns>The shared qualified name.</returns>
			public IQualifiedName GetQualifiedName(IQualifiedName qualifiedName) {
				if (qualifiedName != null) {
					// Names are shared by their ToString text. Two names with equal text but
					// different structure collapse to whichever was seen first.
					var nameText = qualifiedName.ToString();
					IQualifiedName cachedQualifiedName;
					if (!this.cachedQualifiedNames.TryGetValue(nameText, out cachedQualifiedName)) {
						cachedQualifiedName = qualifiedName;
						this.cachedQualifiedNames[nameText] = cachedQualifiedName;
					}
					return cachedQualifiedName;
				}
				return qualifiedName;
			}

			/// <summary>
			/// Gets a simple name based on a passed-in one.
			/// </summary>
			/// <param name="simpleName">The simple name to get a new one from.</param>
			/// <returns>The shared simple name.</returns>
			public ISimpleName GetSimpleName(ISimpleName simpleName) {
				if (simpleName != null) {
					var nameText = simpleName.ToString();
					ISimpleName cachedSimpleName;
					if (!this.cachedSimpleNames.TryGetValue(nameText, out cachedSimpleName)) {
						cachedSimpleName = simpleName;
						this.cachedSimpleNames[nameText] = cachedSimpleName;
					}
					return cachedSimpleName;
				}
				return simpleName;
			}

			/// <summary>
			/// Gets a cached string based on a passed-in string.
			/// </summary>
			/// <param name="text">The string to get a cached string from.</param>
			/// <returns>The string.</returns>
			public string GetString(string text) {
				if (text != null) {
					string cachedText;
					if (!this.cachedStrings.TryGetValue(text, out cachedText)) {
						cachedText = text;
						// The first instance of each text is kept, so later equal strings return
						// that same instance.
						this.cachedStrings[cachedText] = cachedText;
					}
					return cachedText;
				}
				return null;
			}

			/// <summary>
			/// Gets the type at the specified index.
			/// </summary>
			/// <param name="index">The index used to locate the type.</param>
			/// <returns>The type at the specified index, or <c>null</c> if the index is invalid.</returns>
			public ITypeReference GetType(Int32 index) {
				// Out-of-range indexes, including the -1 written for a null reference, yield null.
				// Callers then skip the entry or leave the field null.
				if ((index >= 0) && (index < this.types.Count))
					return this.types[index].Type;
				return null;
			}

			/// <summary>
			/// Gets data for the specified type, creating it if needed.
			/// </summary>
			/// <param name="typeRef">The type to get data for.</param>
			/// <returns>The type reference data.</returns>
			public TypeReferenceData GetTypeData(ITypeReference typeRef) {
				Int32 referenceIndex;
				// Registers an unseen type on first use. If a serialize step meets a type
				// FindTypeReferences missed, it gets an index past the kind table the file has
				// already written.
				if (this.typeToIndexMappings.TryGetValue(typeRef, out referenceIndex))
					return this.types[referenceIndex];
				else
					return this.AddType(typeRef);
			}

			/// <summary>
			/// Gets the collection of type reference data used in this instance.
			/// </summary>
			public IList<TypeReferenceData> Types {
				get { return this.types; }
			}

		}

		#endregion

		#region TypeReferenceData Class

		private class TypeReferenceData {

			/// <summary>
			/// Derived from the type rather than stored. A type parameter takes precedence, and a
			/// definition counts as generic by IsGenericType. This value is the byte written to the
			/// kind table.
			/// </summary>
			public SerializedTypeKind Kind {
				get {
					if (this.Type != null) {
						if (this.Type.IsTypeParameter)
							return SerializedTypeKind.TypeParameter;
						else if (this.Type.IsTypeDefinition) {
							if (this.Type.IsGenericType)
								return SerializedTypeKind.GenericTypeDefinition;
							return SerializedTypeKind.TypeDefinition;
						}
					}
					return SerializedTypeKind.TypeReference;
				}
			}

			public Int32 ReferenceIndex { get; set; }

			public ITypeReference Type { get; set; }
		}

		#endregion

		#region SerializedTypeKind Enumeration

		/// <summary>
		/// Values are written as single bytes in the file, so existing numbers must not change
		/// without bumping SerializerVersion.
		/// </summary>
		private enum SerializedTypeKind {
			TypeReference = 0,
			TypeDefinition = 1,
			GenericTypeDefinition = 2,
			TypeParameter = 3
		}

		#endregion

		/// <summary>
		/// The header used in serialized files.
		/// </summary>
		private const string FileHeader = "Quanenia Software .NET Languages Add-on Reflection Data";
		/// <summary>
		/// The version of the serialized data.
		/// </summary>
		private const Int32 SerializerVersion = 1019;

		/// <summary>
		/// Collects type definitions to serialize.
		/// </summary>
		/// <param name="results">The list of type definitions.</param>
		/// <param name="namespaceDef">The namespace to search.</param>
		private static void CollectTypeDefinitions(List<ITypeDefinition> results, INamespaceDefinition namespaceDef) {
			// Depth first: a namespace's types, each followed by its nested types, then its child
			// namespaces. This order fixes the indexes of the definitions.
			if (null != namespaceDef) {
				ITypeDefinitionCollection types = namespaceDef.Types;
				if (null != types)
					foreach (ITypeDefinition typeDef in types)
						BinaryAssemblySerializer.CollectTypeDefinitions(results, typeDef);

				INamespaceDefinitionCollection children = namespaceDef.Children;
				if (null != children)
					foreach (INamespaceDefinition childNamespaceDef in children)
						BinaryAssemblySerializer.CollectTypeDefinitions(results, childNamespaceDef);
			}
		}

		/// <summary>
		/// Collects type definitions to serialize.
		/// </summary>
		/// <param name="results">The list of type definitions.</param>
		/// <param name="typeDef">The type to search.</param>
		private static void CollectTypeDefinitions(List<ITypeDefinition> results, ITypeDefinition typeDef) {
			if (null != typeDef) {
				results.Add(typeDef);
				ITypeDefinitionCollection nestedTypes = typeDef.NestedTypes;
				if (null != nestedTypes)
					foreach (ITypeDefinition nestedTypeDef in nestedTypes)
						BinaryAssemblySerializer.CollectTypeDefinitions(results, nestedTypeDef);
			}
		}

		/// <summary>
		/// Performs a binary deserialization from a stream.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> used to read from the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <param name="name">The constructor name.</param>
		/// <param name="flags">The flags from <see cref="TypeMemberDefinitionBase.Flags"/>.</param>
		/// <returns>The member that was deserialized.</returns>
		private static ITypeMemberDefinition DeserializeConstructorDefinition(BinaryReader reader, SerializationData serializationData, string name, TypeMemberDefinitionBase.Flags flags) {
			var constructorDef = new ConstructorDefinition() {
				name = name,
				flags = flags
			};
			constructorDef.parameters = BinaryAssemblySerializer.DeserializeParameterDefinitionCollection(reader, serializationData, constructorDef);
			return constructorDef;
		}

		/// <summary>
		/// Performs a binary deserialization from a stream.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> used to read from the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <param name="name">The event name.</param>
		/// <param name="flags">The flags from <see cref="TypeMemberDefinitionBase.Flags"/>.</param>
		/// <returns>The member that was deserialized.</returns>
		private static ITypeMemberDefinition DeserializeEventDefinition(BinaryReader reader, SerializationData serializationData, string name, TypeMemberDefinitionBase.Flags flags) {
			var eventDef = new EventDefinition() {
				name = name,
				flags = flags
			};
			eventDef.returnType = serializationData.GetType(reader.ReadInt32());
			return eventDef;
		}

		/// <summary>
		/// Performs a binary deserialization from a stream.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> used to read from the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <param name="name">The field name.</param>
		/// <param name="flags">The flags from <see cref="TypeMemberDefinitionBase.Flags"/>.</param>
		/// <returns>The member that was deserialized.</returns>
		private static ITypeMemberDefinition DeserializeFieldDefinition(BinaryReader reader, SerializationData serializationData, string name, TypeMemberDefinitionBase.Flags flags) {
			var fieldDef = new FieldDefinition() {
				name = name,
				flags = flags
			};
			fieldDef.returnType = serializationData.GetType(reader.ReadInt32());
			return fieldDef;
		}

		/// <summary>
		/// Performs a binary deserialization from a stream.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> used to read from the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <param name="name">The method name.</param>
		/// <param name="flags">The flags from <see cref="TypeMemberDefinitionBase.Flags"/>.</param>
		/// <returns>The member that was deserialized.</returns>
		private static ITypeMemberDefinition DeserializeMethodDefinition(BinaryReader reader, SerializationData serializationData, string name, TypeMemberDefinitionBase.Flags flags) {
			// The type parameter count comes first in a method body, matching
			// SerializeMethodDefinition. A non-zero count selects GenericMethodDefinition before
			// the parameters are read.
			TypeParameterCollection typeParameters = BinaryAssemblySerializer.DeserializeTypeParameterCollection(reader, serializationData);
			MethodDefinition methodDef;
			if ((null != typeParameters) && (typeParameters.Count > 0)) {
				// Do name, flags, and typeParameters first
				methodDef = new GenericMethodDefinition() {
					name = name,
					flags = flags,
					typeParameters = typeParameters
				};

				// Inform type parameters
				foreach (TypeParameter typeParameter in typeParameters)
					typeParameter.declaringMember = methodDef;
			}
			else {
				// Do name and flags first
				methodDef = new MethodDefinition() {
					name = name,
					flags = flags
				};
			}
			methodDef.parameters = BinaryAssemblySerializer.DeserializeParameterDefinitionCollection(reader, serializationData, methodDef);
			methodDef.returnType = serializationData.GetType(reader.ReadInt32());
			return methodDef;
		}

		/// <summary>
		/// Performs a binary deserialization from a stream.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> used to read from the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <param name="name">The operator name.</param>
		/// <param name="flags">The flags from <see cref="TypeMemberDefinitionBase.Flags"/>.</param>
		/// <returns>The member that was deserialized.</returns>
		private static ITypeMemberDefinition DeserializeOperatorDefinition(BinaryReader reader, SerializationData serializationData, string name, TypeMemberDefinitionBase.Flags flags) {
			var operatorDef = new OperatorDefinition() {
				name = name,
				flags = flags
			};
			operatorDef.parameters = BinaryAssemblySerializer.DeserializeParameterDefinitionCollection(reader, serializationData, operatorDef);
			operatorDef.returnType = serializationData.GetType(reader.ReadInt32());
			return operatorDef;
		}

		/// <summary>
		/// Performs a binary deserialization from a stream.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> used to read from the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <param name="declaringMember">The declaring member.</param>
		/// <returns>The parameter that was deserialized.</returns>
		private static IParameterDefinition DeserializeParameterDefinition(BinaryReader reader, SerializationData serializationData, ITypeMemberDefinition declaringMember) {
			var parameterDef = new ParameterDefinition() {
				declaringMember = declaringMember,
				name = serializationData.GetString(reader.ReadString()),
				flags = (ParameterDefinition.Flags)reader.ReadInt32(),
				type = serializationData.GetType(reader.ReadInt32())
			};
			return parameterDef;
		}

		/// <summary>
		/// Performs a binary deserialization from a stream.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> used to read from the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <param name="declaringMember">The declaring member.</param>
		/// <returns>The collection that was deserialized.</returns>
		private static ParameterDefinitionCollection DeserializeParameterDefinitionCollection(BinaryReader reader, SerializationData serializationData, ITypeMemberDefinition declaringMember) {
			int count = reader.ReadInt32();
			ParameterDefinitionCollection parameterDefs = null;
			// A count of zero or less yields null rather than an empty collection. Every
			// collection written as zero for null therefore reads back as null.
			if (count > 0) {
				parameterDefs = new ParameterDefinitionCollection();
				while (count-- > 0) {
					IParameterDefinition parameterDef = BinaryAssemblySerializer.DeserializeParameterDefinition(reader, serializationData, declaringMember);
					if (parameterDef != null)
						parameterDefs.Add(parameterDef);
				}
				// Collections are frozen once filled, so the loaded model cannot be changed
				// through them.
				parameterDefs.IsReadOnlyCore = true;
			}
			return parameterDefs;
		}

		/// <summary>
		/// Performs a binary deserialization from a stream.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> used to read from the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <param name="name">The property name.</param>
		/// <param name="flags">The flags from <see cref="TypeMemberDefinitionBase.Flags"/>.</param>
		/// <returns>The member that was deserialized.</returns>
		private static ITypeMemberDefinition DeserializePropertyDefinition(BinaryReader reader, SerializationData serializationData, string name, TypeMemberDefinitionBase.Flags flags) {
			var propertyDef = new PropertyDefinition() {
				name = name,
				flags = flags
			};
			propertyDef.parameters = BinaryAssemblySerializer.DeserializeParameterDefinitionCollection(reader, serializationData, propertyDef);
			propertyDef.returnType = serializationData.GetType(reader.ReadInt32());
			return propertyDef;
		}

		/// <summary>
		/// Performs a binary deserialization from a stream.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> used to read from the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <returns>The object that was deserialized.</returns>
		private static IQualifiedName DeserializeQualifiedName(BinaryReader reader, SerializationData serializationData) {
			var isGlobal = reader.ReadBoolean();
			string alias = serializationData.GetString(reader.ReadString());
			// An empty alias is written in place of null, so empty is turned back into null here.
			// A real empty alias cannot round-trip.
			if (string.IsNullOrEmpty(alias))
				alias = null;
			int pointerLevel = reader.ReadInt32();

			// Load array rank specifiers
			int arrayRankSpecifiersCount = reader.ReadInt32();
			List<int> arrayRankSpecifiers = null;
			if (arrayRankSpecifiersCount > 0) {
				arrayRankSpecifiers = new List<int>();
				while (arrayRankSpecifiersCount-- > 0)
					arrayRankSpecifiers.Add(reader.ReadInt32());
			}

			// Load identifiers
			int identifiersCount = reader.ReadInt32();
			List<ISimpleName> identifiers = new List<ISimpleName>();
			while (identifiersCount-- > 0) {
				ISimpleName simpleName = BinaryAssemblySerializer.DeserializeSimpleName(reader, serializationData);
				if (null != simpleName)
					identifiers.Add(simpleName);
			}

			// A null rank list is passed when none were stored, matching the zero count written
			// for a null list.
			return serializationData.GetQualifiedName(new QualifiedName(alias, isGlobal, arrayRankSpecifiers != null ? arrayRankSpecifiers.ToArray() : null, pointerLevel, identifiers.ToArray()));
		}

		/// <summary>
		/// Performs a binary deserialization from a stream.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> used to read from the stream.</param>
		/// <returns>The collection that was deserialized.</returns>
		private static IList<IAssemblyName> DeserializeReferences(BinaryReader reader) {
			List<IAssemblyName> references = new List<IAssemblyName>();
			int count = reader.ReadInt32();
			// Empty names are skipped, so a null reference written as an empty string is dropped
			// and the list can be shorter than the count.
			while (count-- > 0) {
				string fullName = reader.ReadString();
				if (!string.IsNullOrEmpty(fullName))
					references.Add(AssemblyName.ParseFullName(fullName));
			}
			return references;
		}

		/// <summary>
		/// Performs a binary deserialization from a stream.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> used to read from the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <returns>The object that was deserialized.</returns>
		private static ISimpleName DeserializeSimpleName(BinaryReader reader, SerializationData serializationData) {
			string text = serializationData.GetString(reader.ReadString());
			int count = reader.ReadInt32();
			List<IQualifiedName> typeArguments = null;
			if (count > 0) {
				typeArguments = new List<IQualifiedName>();
				while (count-- > 0) {
					IQualifiedName qualifiedName = BinaryAssemblySerializer.DeserializeQualifiedName(reader, serializationData);
					if (null != qualifiedName)
						typeArguments.Add(qualifiedName);
				}
			}
			return serializationData.GetSimpleName(new SimpleName(text, typeArguments != null ? typeArguments.ToArray() : null));
		}

		/// <summary>
		/// Performs a binary deserialization from a stream.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> used to read from the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <param name="typeDef">The type definition.</param>
		private static void DeserializeTypeDefinition(BinaryReader reader, SerializationData serializationData, TypeDefinition typeDef) {
			typeDef.@namespace = serializationData.GetString(reader.ReadString());
			typeDef.name = serializationData.GetString(reader.ReadString());
			typeDef.flags = (TypeBase.Flags)reader.ReadInt32();
			typeDef.qualifiedName = BinaryAssemblySerializer.DeserializeQualifiedName(reader, serializationData);

			// Read order matches SerializeTypeDefinition: names, flags, qualified name, type
			// parameters, base types, members, nested types.
			TypeParameterCollection typeParameters = BinaryAssemblySerializer.DeserializeTypeParameterCollection(reader, serializationData);

			// Reconnect type parameters
			if (null != typeParameters)
				foreach (TypeParameter typeParameter in typeParameters)
					typeParameter.declaringType = typeDef;

			var genericTypeDef = typeDef as GenericTypeDefinition;
			if (null != genericTypeDef)
				genericTypeDef.typeParameters = typeParameters;

			typeDef.baseTypes = BinaryAssemblySerializer.DeserializeTypeReferenceCollection(reader, serializationData);
			typeDef.members = BinaryAssemblySerializer.DeserializeTypeMemberDefinitionCollection(reader, serializationData);

			// Reconnect members
			if (null != typeDef.members) {
				foreach (TypeMemberDefinitionBase member in typeDef.members)
					member.declaringType = typeDef;
			}

			typeDef.nestedTypes = BinaryAssemblySerializer.DeserializeTypeDefinitionCollection(reader, serializationData);

			// Reconnect nested types
			if (null != typeDef.nestedTypes) {
				foreach (TypeDefinition nestedType in typeDef.nestedTypes)
					nestedType.declaringType = typeDef;
			}
		}

		/// <summary>
		/// Performs a binary deserialization from a stream.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> used to read from the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <returns>The collection that was deserialized.</returns>
		private static TypeDefinitionCollection DeserializeTypeDefinitionCollection(BinaryReader reader, SerializationData serializationData) {
			int count = reader.ReadInt32();
			TypeDefinitionCollection typeDefs = null;
			if (count > 0) {
				typeDefs = new TypeDefinitionCollection();
				while (count-- > 0) {
					// Indexes that are invalid, or that point at a non-definition, are dropped, so
					// the resulting count can be lower than the stored count.
					TypeDefinition typeDef = serializationData.GetType(reader.ReadInt32()) as TypeDefinition;
					if (typeDef != null)
						typeDefs.Add(typeDef);
				}
				typeDefs.IsReadOnlyCore = true;
			}
			return typeDefs;
		}

		/// <summary>
		/// Performs a binary deserialization from a stream.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> used to read from the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <returns>The object that was deserialized.</returns>
		private static ITypeMemberDefinition DeserializeTypeMemberDefinition(BinaryReader reader, SerializationData serializationData) {
			// The kind is read as written by SerializeTypeMemberDefinition. An unknown kind
			// returns null after reading only the name and flags, and any body bytes that follow
			// are left unread.
			TypeMemberDefinitionKind kind = (TypeMemberDefinitionKind)reader.ReadInt32();
			string name = serializationData.GetString(reader.ReadString());
			TypeMemberDefinitionBase.Flags flags = (TypeMemberDefinitionBase.Flags)reader.ReadInt32();

			switch (kind) {
				case TypeMemberDefinitionKind.Constructor:
					return BinaryAssemblySerializer.DeserializeConstructorDefinition(reader, serializationData, name, flags);
				case TypeMemberDefinitionKind.Event:
					return BinaryAssemblySerializer.DeserializeEventDefinition(reader, serializationData, name, flags);
				case TypeMemberDefinitionKind.Field:
					return BinaryAssemblySerializer.DeserializeFieldDefinition(reader, serializationData, name, flags);
				case TypeMemberDefinitionKind.Method:
					return BinaryAssemblySerializer.DeserializeMethodDefinition(reader, serializationData, name, flags);
				case TypeMemberDefinitionKind.Operator:
					return BinaryAssemblySerializer.DeserializeOperatorDefinition(reader, serializationData, name, flags);
				case TypeMemberDefinitionKind.Property:
					return BinaryAssemblySerializer.DeserializePropertyDefinition(reader, serializationData, name, flags);
				default:
					return null;
			}
		}

		/// <summary>
		/// Performs a binary deserialization from a stream.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> used to read from the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <returns>The collection that was deserialized.</returns>
		private static TypeMemberDefinitionCollection DeserializeTypeMemberDefinitionCollection(BinaryReader reader, SerializationData serializationData) {
			int count = reader.ReadInt32();
			TypeMemberDefinitionCollection typeMemberDefs = null;
			if (count > 0) {
				typeMemberDefs = new TypeMemberDefinitionCollection();
				while (count-- > 0) {
					ITypeMemberDefinition typeMemberDef = BinaryAssemblySerializer.DeserializeTypeMemberDefinition(reader, serializationData);
					if (typeMemberDef != null)
						typeMemberDefs.Add(typeMemberDef);
				}
				typeMemberDefs.IsReadOnlyCore = true;
			}
			return typeMemberDefs;
		}

		/// <summary>
		/// Performs a binary deserialization from a stream.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> used to read from the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <param name="typeParameter">The type parameter.</param>
		private static void DeserializeTypeParameter(BinaryReader reader, SerializationData serializationData, TypeParameter typeParameter) {
			typeParameter.name = serializationData.GetString(reader.ReadString());
			typeParameter.typeParameterPosition = reader.ReadInt32();
			typeParameter.attributes = (GenericParameterAttributes)reader.ReadInt32();

			// Do the rest
			typeParameter.baseTypes = BinaryAssemblySerializer.DeserializeTypeReferenceCollection(reader, serializationData);
		}

		/// <summary>
		/// Performs a binary deserialization from a stream.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> used to read from the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <returns>The collection that was deserialized.</returns>
		private static TypeParameterCollection DeserializeTypeParameterCollection(BinaryReader reader, SerializationData serializationData) {
			int count = reader.ReadInt32();
			TypeParameterCollection typeParameters = null;
			if (count > 0) {
				typeParameters = new TypeParameterCollection();
				while (count-- > 0) {
					TypeParameter typeParameter = serializationData.GetType(reader.ReadInt32()) as TypeParameter;
					if (typeParameter != null)
						typeParameters.Add(typeParameter);
				}
				typeParameters.IsReadOnlyCore = true;
			}
			return typeParameters;
		}

		/// <summary>
		/// Performs a binary deserialization from a stream.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> used to read from the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <param name="typeRef">The type reference.</param>
		private static void DeserializeTypeReference(BinaryReader reader, SerializationData serializationData, TypeReference typeRef) {
			var assemblyNameText = serializationData.GetString(reader.ReadString());
			if (!string.IsNullOrEmpty(assemblyNameText))
				typeRef.assemblyName = serializationData.GetAssemblyName(assemblyNameText);
			typeRef.qualifiedName = BinaryAssemblySerializer.DeserializeQualifiedName(reader, serializationData);

			// A reference whose last identifier carries type arguments is marked generic. The
			// stored reference data has no flags of its own, so the flag is inferred from the
			// name.
			if ((null != typeRef.qualifiedName) && (typeRef.qualifiedName.HasIdentifiers)) {
				IList<ISimpleName> identifiers = typeRef.qualifiedName.Identifiers;
				if (identifiers != null) {
					ISimpleName identifier = typeRef.qualifiedName.Identifiers.LastOrDefault();
					if ((identifier != null) && identifier.HasTypeArguments) {
						if ((identifier.TypeArguments != null) && (identifier.TypeArguments.Count > 0)) {
							// We always force IsGenericType to true after loading names that have type arguments
							// that weren't explicitly marked as generic type/method definitions
							typeRef.flags |= TypeBase.Flags.IsGenericType;
						}
					}
				}
			}
		}

		/// <summary>
		/// Performs a binary deserialization from a stream.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> used to read from the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <returns>The collection that was deserialized.</returns>
		private static TypeReferenceCollection DeserializeTypeReferenceCollection(BinaryReader reader, SerializationData serializationData) {
			int count = reader.ReadInt32();
			TypeReferenceCollection typeRefs = null;
			if (count > 0) {
				typeRefs = new TypeReferenceCollection();
				while (count-- > 0) {
					ITypeReference typeRef = serializationData.GetType(reader.ReadInt32());
					if (typeRef != null)
						typeRefs.Add(typeRef);
				}
				typeRefs.IsReadOnlyCore = true;
			}
			return typeRefs;
		}

		/// <summary>
		/// Performs a binary deserialization from a stream.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> used to read from the stream.</param>
		/// <param name="assemblyName">The name of the assembly being deserialized.</param>
		/// <returns>The collection that was deserialized.</returns>
		private static IList<ITypeDefinition> DeserializeTypes(BinaryReader reader, IAssemblyName assemblyName) {
			// Two passes are needed. The first creates an empty instance for each kind byte, so
			// that a body read in the second pass can refer by index to a type whose body comes
			// later.
			int typesCount = reader.ReadInt32();
			List<ITypeDefinition> typeDefs = new List<ITypeDefinition>();
			SerializationData serializationData = new SerializationData();

			// Create all initial type instances
			while (typesCount-- > 0) {
				// An unknown kind byte falls to a plain TypeReference in AddForKind, so its body
				// is read as a type reference.
				SerializedTypeKind kind = (SerializedTypeKind)reader.ReadByte();
				TypeReferenceData typeRefData = serializationData.AddForKind(kind);
				switch (kind) {
					case SerializedTypeKind.TypeDefinition:
					case SerializedTypeKind.GenericTypeDefinition:
						TypeDefinition typeDef = (TypeDefinition)typeRefData.Type;
						typeDef.assemblyName = assemblyName;
						typeDefs.Add(typeDef);
						break;
				}
			}

			// Deserialize the types
			for (var index = 0; index < serializationData.Types.Count; index++) {
				TypeReferenceData typeRefData = serializationData.Types[index];
				switch (typeRefData.Kind) {
					case SerializedTypeKind.TypeDefinition:
					case SerializedTypeKind.GenericTypeDefinition:
						BinaryAssemblySerializer.DeserializeTypeDefinition(reader, serializationData, (TypeDefinition)typeRefData.Type);
						break;
					case SerializedTypeKind.TypeParameter:
						BinaryAssemblySerializer.DeserializeTypeParameter(reader, serializationData, (TypeParameter)typeRefData.Type);
						break;
					default:
						BinaryAssemblySerializer.DeserializeTypeReference(reader, serializationData, (TypeReference)typeRefData.Type);
						break;
				}
			}

			return typeDefs;
		}

		/// <summary>
		/// Finds type references.
		/// </summary>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <param name="typeDef">The type to search.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static void FindTypeReferences(SerializationData serializationData, ITypeDefinition typeDef) {
			// Do base types
			ITypeReferenceCollection baseTypes = typeDef.BaseTypes;
			if (null != baseTypes) {
				foreach (ITypeReference baseType in baseTypes) {
					if (null != baseType)
						serializationData.GetTypeData(baseType);
				}
			}

			// Do declaring type
			ITypeDefinition declaringType = typeDef.DeclaringType;
			if (null != declaringType)
				serializationData.GetTypeData(declaringType);

			// Do element type
			ITypeDefinition elementType = typeDef.ElementType;
			if (null != elementType)
				serializationData.GetTypeData(elementType);

			// Do members
			ITypeMemberDefinitionCollection members = typeDef.Members;
			if (null != members) {
				foreach (ITypeMemberDefinition member in members) {
					if (null != member) {
						IParameterDefinitionCollection memberParameters = member.Parameters;
						if (null != memberParameters) {
							foreach (IParameterDefinition parameterDef in memberParameters) {
								if (null != parameterDef) {
									ITypeReference parameterType = parameterDef.Type;
									if (null != parameterType)
										serializationData.GetTypeData(parameterType);
								}
							}
						}

						ITypeReference returnType = member.ReturnType;
						if (null != returnType)
							serializationData.GetTypeData(returnType);

						// Member type parameters are registered and then walked themselves, so
						// their constraint base types also get indexes before writing starts.
						ITypeParameterCollection typeParameters = member.TypeParameters;
						if (null != typeParameters) {
							foreach (ITypeParameter typeParameter in typeParameters) {
								if (null != typeParameter) {
									serializationData.GetTypeData(typeParameter);
									BinaryAssemblySerializer.FindTypeReferences(serializationData, typeParameter);
								}
							}
						}
					}
				}
			}

			// Do type arguments
			ITypeReferenceCollection typeArguments = typeDef.TypeArguments;
			if (null != typeArguments) {
				foreach (ITypeReference typeArgument in typeArguments) {
					if (null != typeArgument)
						serializationData.GetTypeData(typeArgument);
				}
			}

			// Do type parameters
			ITypeParameterCollection typeParameters2 = typeDef.TypeParameters;
			if (null != typeParameters2) {
				foreach (ITypeParameter typeParameter in typeParameters2) {
					if (null != typeParameter) {
						serializationData.GetTypeData(typeParameter);
						BinaryAssemblySerializer.FindTypeReferences(serializationData, typeParameter);
					}
				}
			}
		}

		/// <summary>
		/// Performs a binary serialization to a stream.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> used to write to the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <param name="member">The member.</param>
		private static void SerializeConstructorDefinition(BinaryWriter writer, SerializationData serializationData, ITypeMemberDefinition member) {
			BinaryAssemblySerializer.SerializeParameterDefinitionCollection(writer, serializationData, member.Parameters);
		}

		/// <summary>
		/// Performs a binary serialization to a stream.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> used to write to the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <param name="member">The member.</param>
		private static void SerializeEventDefinition(BinaryWriter writer, SerializationData serializationData, ITypeMemberDefinition member) {
			ITypeReference returnType = member.ReturnType;
			if (returnType != null)
				writer.Write(serializationData.GetTypeData(returnType).ReferenceIndex);
			else
				writer.Write(-1);
		}

		/// <summary>
		/// Performs a binary serialization to a stream.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> used to write to the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <param name="member">The member.</param>
		private static void SerializeFieldDefinition(BinaryWriter writer, SerializationData serializationData, ITypeMemberDefinition member) {
			ITypeReference returnType = member.ReturnType;
			if (returnType != null)
				writer.Write(serializationData.GetTypeData(returnType).ReferenceIndex);
			else
				writer.Write(-1);
		}

		/// <summary>
		/// Performs a binary serialization to a stream.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> used to write to the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <param name="member">The member.</param>
		private static void SerializeMethodDefinition(BinaryWriter writer, SerializationData serializationData, ITypeMemberDefinition member) {
			BinaryAssemblySerializer.SerializeTypeParameterCollection(writer, serializationData, member.TypeParameters);
			BinaryAssemblySerializer.SerializeParameterDefinitionCollection(writer, serializationData, member.Parameters);
			ITypeReference returnType = member.ReturnType;
			if (returnType != null)
				writer.Write(serializationData.GetTypeData(returnType).ReferenceIndex);
			else
				writer.Write(-1);
		}

		/// <summary>
		/// Performs a binary serialization to a stream.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> used to write to the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <param name="member">The member.</param>
		private static void SerializeOperatorDefinition(BinaryWriter writer, SerializationData serializationData, ITypeMemberDefinition member) {
			BinaryAssemblySerializer.SerializeParameterDefinitionCollection(writer, serializationData, member.Parameters);
			ITypeReference returnType = member.ReturnType;
			if (returnType != null)
				writer.Write(serializationData.GetTypeData(returnType).ReferenceIndex);
			else
				writer.Write(-1);
		}

		/// <summary>
		/// Performs a binary serialization to a stream.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> used to write to the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <param name="parameterDef">The parameter.</param>
		private static void SerializeParameterDefinition(BinaryWriter writer, SerializationData serializationData, IParameterDefinition parameterDef) {
			// Parameter names are written without a null fallback, unlike other names here.
			writer.Write(parameterDef.Name);
			ParameterDefinition.Flags flags = ParameterDefinition.Flags.None;
			if (parameterDef.IsByReference)
				flags |= ParameterDefinition.Flags.IsByReference;
			if (parameterDef.IsExtension)
				flags |= ParameterDefinition.Flags.IsExtension;
			if (parameterDef.IsOptional)
				flags |= ParameterDefinition.Flags.IsOptional;
			if (parameterDef.IsOutput)
				flags |= ParameterDefinition.Flags.IsOutput;
			if (parameterDef.IsParameterArray)
				flags |= ParameterDefinition.Flags.IsParameterArray;
			writer.Write((Int32)flags);
			ITypeReference type = parameterDef.Type;
			if (null != type)
				writer.Write(serializationData.GetTypeData(type).ReferenceIndex);
			else
				writer.Write(-1);
		}

		/// <summary>
		/// Performs a binary serialization to a stream.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> used to write to the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <param name="parameterDefs">The parameters to serialize.</param>
		private static void SerializeParameterDefinitionCollection(BinaryWriter writer, SerializationData serializationData, IList<IParameterDefinition> parameterDefs) {
			if (null != parameterDefs) {
				writer.Write(parameterDefs.Count);
				foreach (IParameterDefinition parameterDef in parameterDefs)
					BinaryAssemblySerializer.SerializeParameterDefinition(writer, serializationData, parameterDef);
			}
			else
				writer.Write(Int32.Parse("0"));
		}

		/// <summary>
		/// Performs a binary serialization to a stream.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> used to write to the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <param name="member">The member.</param>
		private static void SerializePropertyDefinition(BinaryWriter writer, SerializationData serializationData, ITypeMemberDefinition member) {
			BinaryAssemblySerializer.SerializeParameterDefinitionCollection(writer, serializationData, member.Parameters);
			ITypeReference returnType = member.ReturnType;
			if (returnType != null)
				writer.Write(serializationData.GetTypeData(returnType).ReferenceIndex);
			else
				writer.Write(-1);
		}

		/// <summary>
		/// Performs a binary serialization to a stream.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> used to write to the stream.</param>
		/// <param name="qualifiedName">The object.</param>
		private static void SerializeQualifiedName(BinaryWriter writer, IQualifiedName qualifiedName) {
			writer.Write(qualifiedName.IsGlobal);
			writer.Write(qualifiedName.Alias ?? string.Empty);
			writer.Write(qualifiedName.PointerLevel);

			// Store array rank specifiers
			IList<int> arrayRankSpecifiers = qualifiedName.ArrayRankSpecifiers;
			if (arrayRankSpecifiers != null) {
				writer.Write(arrayRankSpecifiers.Count);
				foreach (int specifier in arrayRankSpecifiers)
					writer.Write(specifier);
			}
			else
				writer.Write(Int32.Parse("0"));

			// Store identifiers
			IList<ISimpleName> identifiers = qualifiedName.Identifiers;
			if (identifiers != null) {
				writer.Write(identifiers.Count);
				foreach (ISimpleName simpleName in identifiers)
					BinaryAssemblySerializer.SerializeSimpleName(writer, simpleName);
			}
			else
				writer.Write(Int32.Parse("0"));
		}

		/// <summary>
		/// Performs a binary serialization to a stream.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> used to write to the stream.</param>
		/// <param name="assembly">The assembly.</param>
		private static void SerializeReferences(BinaryWriter writer, IBinaryAssembly assembly) {
			IBinaryAssemblyReferenceCollection assemblyReferences = assembly.AssemblyReferences;
			if (assemblyReferences != null) {
				writer.Write(assemblyReferences.Count);
				foreach (IBinaryAssemblyReference assemblyReference in assemblyReferences) {
					// A null reference or name still writes an empty entry, so the count stays
					// accurate. The reader skips these entries.
					if ((assemblyReference != null) && (assemblyReference.AssemblyName != null))
						writer.Write(assemblyReference.AssemblyName.FullName);
					else
						writer.Write(string.Empty);
				}
			}
			else
				writer.Write(Int32.Parse("0"));
		}

		/// <summary>
		/// Performs a binary serialization to a stream.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> used to write to the stream.</param>
		/// <param name="simpleName">The object.</param>
		private static void SerializeSimpleName(BinaryWriter writer, ISimpleName simpleName) {
			writer.Write(simpleName.Text ?? string.Empty);

			IList<IQualifiedName> typeArguments = simpleName.TypeArguments;
			if (typeArguments != null) {
				writer.Write(typeArguments.Count);
				foreach (IQualifiedName qualifiedName in typeArguments)
					BinaryAssemblySerializer.SerializeQualifiedName(writer, qualifiedName);
			}
			else
				writer.Write(Int32.Parse("0"));
		}

		/// <summary>
		/// Performs a binary serialization to a stream.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> used to write to the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <param name="typeDef">The type definition.</param>
		private static void SerializeTypeDefinition(BinaryWriter writer, SerializationData serializationData, ITypeDefinition typeDef) {
			// The namespace is written without a null fallback.
			writer.Write(typeDef.Namespace);
			// The name is stored with its generic parameter count mark stripped.
			writer.Write(BinaryAssemblyLoader.StripGenericParameterCountMark(typeDef.Name));
			TypeBase.Flags flags = TypeBase.Flags.None;

			// Kind
			switch (typeDef.Kind) {
				case TypeDefinitionKind.Class:
					flags |= TypeBase.Flags.IsClass;
					break;
				case TypeDefinitionKind.Delegate:
					flags |= TypeBase.Flags.IsDelegate;
					break;
				case TypeDefinitionKind.Enumeration:
					flags |= TypeBase.Flags.IsEnumeration;
					break;
				case TypeDefinitionKind.Interface:
					flags |= TypeBase.Flags.IsInterface;
					break;
				case TypeDefinitionKind.Structure:
					flags |= TypeBase.Flags.IsStructure;
					break;
			}

			// Access
			switch (typeDef.Access) {
				case TypeAccess.Private:
					flags |= TypeBase.Flags.IsPrivate;
					break;
				case TypeAccess.Assembly:
					flags |= TypeBase.Flags.IsAssembly;
					break;
				case TypeAccess.Family:
					flags |= TypeBase.Flags.IsFamily;
					break;
				case TypeAccess.FamilyOrAssembly:
					flags |= TypeBase.Flags.IsFamilyOrAssembly;
					break;
				case TypeAccess.Public:
					flags |= TypeBase.Flags.IsPublic;
					break;
			}

			// Others
			if (typeDef.IsAbstract)
				flags |= TypeBase.Flags.IsAbstract;
			if (typeDef.IsAdvanced)
				flags |= TypeBase.Flags.IsAdvanced;
			if (typeDef.IsExtension)
				flags |= TypeBase.Flags.IsExtension;
			if (typeDef.IsGenericType)
				flags |= TypeBase.Flags.IsGenericType;
			if (typeDef.IsGenericTypeDefinition)
				flags |= TypeBase.Flags.IsGenericTypeDefinition;
			if (typeDef.IsHidden)
				flags |= TypeBase.Flags.IsHidden;
			if (typeDef.IsObsolete)
				flags |= TypeBase.Flags.IsObsolete;
			if (typeDef.IsSealed)
				flags |= TypeBase.Flags.IsSealed;
			if (typeDef.IsStandardModule)
				flags |= TypeBase.Flags.IsStandardModule;

			writer.Write((Int32)flags);
			BinaryAssemblySerializer.SerializeQualifiedName(writer, typeDef.QualifiedName);
			BinaryAssemblySerializer.SerializeTypeParameterCollection(writer, serializationData, typeDef.TypeParameters);
			BinaryAssemblySerializer.SerializeTypeReferenceCollection(writer, serializationData, typeDef.BaseTypes);

			ITypeMemberDefinitionCollection members = typeDef.Members;
			if (members != null) {
				writer.Write(members.Count);
				foreach (ITypeMemberDefinition memberDef in members)
					BinaryAssemblySerializer.SerializeTypeMemberDefinition(writer, serializationData, memberDef);
			}
			else
				writer.Write(Int32.Parse("0"));

			BinaryAssemblySerializer.SerializeTypeDefinitionCollection(writer, serializationData, typeDef.NestedTypes);
		}

		/// <summary>
		/// Performs a binary serialization to a stream.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> used to write to the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <param name="typeDefs">The type definitions to serialize.</param>
		private static void SerializeTypeDefinitionCollection(BinaryWriter writer, SerializationData serializationData, IList<ITypeDefinition> typeDefs) {
			if (null != typeDefs) {
				writer.Write(typeDefs.Count);
				foreach (ITypeDefinition typeDef in typeDefs) {
					if (null != typeDef)
						writer.Write(serializationData.GetTypeData(typeDef).ReferenceIndex);
					else
						writer.Write(-1);
				}
			}
			else
				writer.Write(Int32.Parse("0"));
		}

		/// <summary>
		/// Performs a binary serialization to a stream.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> used to write to the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <param name="member">The member.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static void SerializeTypeMemberDefinition(BinaryWriter writer, SerializationData serializationData, ITypeMemberDefinition member) {
			// Kind is written first because the reader switches on it to pick the body layout. The
			// flags also repeat the kind.
			writer.Write((Int32)member.Kind);
			writer.Write(member.Name ?? string.Empty);
			TypeMemberDefinitionBase.Flags flags = TypeMemberDefinitionBase.Flags.None;

			// Kind
			switch (member.Kind) {
				case TypeMemberDefinitionKind.Constructor:
					flags |= TypeMemberDefinitionBase.Flags.IsConstructor;
					break;
				case TypeMemberDefinitionKind.Event:
					flags |= TypeMemberDefinitionBase.Flags.IsEvent;
					break;
				case TypeMemberDefinitionKind.Field:
					flags |= TypeMemberDefinitionBase.Flags.IsField;
					break;
				case TypeMemberDefinitionKind.Method:
					flags |= TypeMemberDefinitionBase.Flags.IsMethod;
					break;
				case TypeMemberDefinitionKind.Operator:
					flags |= TypeMemberDefinitionBase.Flags.IsOperator;
					break;
				case TypeMemberDefinitionKind.Property:
					flags |= TypeMemberDefinitionBase.Flags.IsProperty;
					break;
			}

			// Access
			switch (member.Access) {
				case TypeMemberAccess.Private:
					flags |= TypeMemberDefinitionBase.Flags.IsPrivate;
					break;
				case TypeMemberAccess.Assembly:
					flags |= TypeMemberDefinitionBase.Flags.IsAssembly;
					break;
				case TypeMemberAccess.Family:
					flags |= TypeMemberDefinitionBase.Flags.IsFamily;
					break;
				case TypeMemberAccess.FamilyOrAssembly:
					flags |= TypeMemberDefinitionBase.Flags.IsFamilyOrAssembly;
					break;
				case TypeMemberAccess.Public:
					flags |= TypeMemberDefinitionBase.Flags.IsPublic;
					break;
			}

			// Others
			if (member.IsAbstract)
				flags |= TypeMemberDefinitionBase.Flags.IsAbstract;
			if (member.IsAdvanced)
				flags |= TypeMemberDefinitionBase.Flags.IsAdvanced;
			if (member.IsDefault)
				flags |= TypeMemberDefinitionBase.Flags.IsDefault;
			if (member.IsExtension)
				flags |= TypeMemberDefinitionBase.Flags.IsExtension;
			if (member.IsFinal)
				flags |= TypeMemberDefinitionBase.Flags.IsFinal;
			if (member.IsGenericMethod)
				flags |= TypeMemberDefinitionBase.Flags.IsGenericMethod;
			if (member.IsGenericMethodDefinition)
				flags |= TypeMemberDefinitionBase.Flags.IsGenericMethodDefinition;
			if (member.IsHidden)
				flags |= TypeMemberDefinitionBase.Flags.IsHidden;
			if (member.IsLiteral)
				flags |= TypeMemberDefinitionBase.Flags.IsLiteral;
			if (member.IsObsolete)
				flags |= TypeMemberDefinitionBase.Flags.IsObsolete;
			if (member.IsReadOnly)
				flags |= TypeMemberDefinitionBase.Flags.IsReadOnly;
			if (member.IsStatic)
				flags |= TypeMemberDefinitionBase.Flags.IsStatic;
			if (member.IsVirtual)
				flags |= TypeMemberDefinitionBase.Flags.IsVirtual;
			if (member.IsWriteOnly)
				flags |= TypeMemberDefinitionBase.Flags.IsWriteOnly;

			writer.Write((Int32)flags);

			// Each body layout here must match its Deserialize counterpart field for field. A kind
			// with no case writes no body.
			switch (member.Kind) {
				case TypeMemberDefinitionKind.Constructor:
					BinaryAssemblySerializer.SerializeConstructorDefinition(writer, serializationData, member);
					break;
				case TypeMemberDefinitionKind.Event:
					BinaryAssemblySerializer.SerializeEventDefinition(writer, serializationData, member);
					break;
				case TypeMemberDefinitionKind.Field:
					BinaryAssemblySerializer.SerializeFieldDefinition(writer, serializationData, member);
					break;
				case TypeMemberDefinitionKind.Method:
					BinaryAssemblySerializer.SerializeMethodDefinition(writer, serializationData, member);
					break;
				case TypeMemberDefinitionKind.Operator:
					BinaryAssemblySerializer.SerializeOperatorDefinition(writer, serializationData, member);
					break;
				case TypeMemberDefinitionKind.Property:
					BinaryAssemblySerializer.SerializePropertyDefinition(writer, serializationData, member);
					break;
			}
		}

		/// <summary>
		/// Performs a binary serialization to a stream.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> used to write to the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <param name="typeParameter">The type parameter.</param>
		private static void SerializeTypeParameter(BinaryWriter writer, SerializationData serializationData, ITypeParameter typeParameter) {
			// The position is stored explicitly, so order within the collection need not match it.
			writer.Write(typeParameter.Name ?? string.Empty);
			writer.Write(typeParameter.TypeParameterPosition);

			GenericParameterAttributes attributes = GenericParameterAttributes.None;
			if (typeParameter.HasDefaultConstructorConstraint)
				attributes |= GenericParameterAttributes.DefaultConstructorConstraint;
			if (typeParameter.HasNotNullableValueTypeConstraint)
				attributes |= GenericParameterAttributes.NotNullableValueTypeConstraint;
			if (typeParameter.HasReferenceTypeConstraint)
				attributes |= GenericParameterAttributes.ReferenceTypeConstraint;
			if (typeParameter.IsContravariant)
				attributes |= GenericParameterAttributes.Contravariant;
			if (typeParameter.IsCovariant)
				attributes |= GenericParameterAttributes.Covariant;

			writer.Write((Int32)attributes);
			BinaryAssemblySerializer.SerializeTypeReferenceCollection(writer, serializationData, typeParameter.BaseTypes);
		}

		/// <summary>
		/// Performs a binary serialization to a stream.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> used to write to the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <param name="typeParameters">The list of <see cref="ITypeParameter"/> objects to serialize.</param>
		private static void SerializeTypeParameterCollection(BinaryWriter writer, SerializationData serializationData, IList<ITypeParameter> typeParameters) {
			if (null != typeParameters) {
				writer.Write(typeParameters.Count);
				foreach (ITypeParameter typeParameter in typeParameters) {
					if (null != typeParameter)
						writer.Write(serializationData.GetTypeData(typeParameter).ReferenceIndex);
					else
						writer.Write(-1);
				}
			}
			else
				writer.Write(Int32.Parse("0"));
		}

		/// <summary>
		/// Performs a binary serialization to a stream.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> used to write to the stream.</param>
		/// <param name="serializationData">Contains all serialization data.</param>
		/// <param name="typeRefs">The list of <see cref="ITypeReference"/> objects to serialize.</param>
		private static void SerializeTypeReferenceCollection(BinaryWriter writer, SerializationData serializationData, IList<ITypeReference> typeRefs) {
			if (null != typeRefs) {
				writer.Write(typeRefs.Count);
				foreach (ITypeReference typeRef in typeRefs) {
					if (null != typeRef)
						writer.Write(serializationData.GetTypeData(typeRef).ReferenceIndex);
					else
						writer.Write(-1);
				}
			}
			else
				writer.Write(Int32.Parse("0"));
		}

		/// <summary>
		/// Performs a binary serialization to a stream.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> used to write to the stream.</param>
		/// <param name="typeRef">The type reference.</param>
		private static void SerializeTypeReference(BinaryWriter writer, ITypeReference typeRef) {
			var assemblyName = typeRef.AssemblyName;
			// A missing assembly name is written as empty, which DeserializeTypeReference leaves
			// as no assembly name.
			writer.Write((assemblyName != null ? assemblyName.FullName : null) ?? string.Empty);
			BinaryAssemblySerializer.SerializeQualifiedName(writer, typeRef.QualifiedName);
		}

		/// <summary>
		/// Performs a binary serialization to a stream.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> used to write to the stream.</param>
		/// <param name="assembly">The assembly.</param>
		private static void SerializeTypes(BinaryWriter writer, IBinaryAssembly assembly) {
			// Type definitions are indexed first, so they take indexes 0..n-1 in collection order.
			// References found afterwards get indexes starting at n.
			List<ITypeDefinition> typeDefs = new List<ITypeDefinition>();

			// Collect type definitions
			BinaryAssemblySerializer.CollectTypeDefinitions(typeDefs, assembly.GlobalNamespace);

			// Create serialization data
			SerializationData serializationData = new SerializationData();
			foreach (ITypeDefinition typeDef in typeDefs)
				serializationData.AddType(typeDef);

			// Heirarchically enumerate type references
			foreach (ITypeDefinition typeDef in typeDefs)
				BinaryAssemblySerializer.FindTypeReferences(serializationData, typeDef);

			// Serialize the kinds
			writer.Write(serializationData.Types.Count);
			foreach (TypeReferenceData typeRefData in serializationData.Types)
				writer.Write((byte)typeRefData.Kind);

			// Serialize the type references
			foreach (TypeReferenceData typeRefData in serializationData.Types) {
				switch (typeRefData.Kind) {
					case SerializedTypeKind.TypeDefinition:
					case SerializedTypeKind.GenericTypeDefinition:
						BinaryAssemblySerializer.SerializeTypeDefinition(writer, serializationData, (ITypeDefinition)typeRefData.Type);
						break;
					case SerializedTypeKind.TypeParameter:
						BinaryAssemblySerializer.SerializeTypeParameter(writer, serializationData, (ITypeParameter)typeRefData.Type);
						break;
					default:
						BinaryAssemblySerializer.SerializeTypeReference(writer, typeRefData.Type);
						break;
				}
			}
		}

		/// <summary>
		/// Loads an object from a stream.
		/// </summary>
		/// <param name="stream">The stream to load the object from.</param>
		/// <returns>The object that was loaded.</returns>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public IBinaryAssemblyMetadata LoadMetadataFromStream(Stream stream) {
			if (stream == null)
				throw new ArgumentNullException("stream");

			try {
				using (var reader = new BinaryReader(stream)) {
					if (reader.ReadString() != BinaryAssemblySerializer.FileHeader)
						return null;
					if (reader.ReadInt32() != BinaryAssemblySerializer.SerializerVersion)
						return null;

					// Reads only the fixed prefix (header, version, location, ticks, size) and
					// stops, so a caller can decide whether a cache is stale without rebuilding
					// any types. The reader owns the stream, so the stream is closed on return.
					return new BinaryAssemblyMetadata() {
						Location = reader.ReadString(),
						LastModifiedDateTime = new DateTime(reader.ReadInt64()),
						Size = reader.ReadInt64()
					};
				}
			}
			catch (IOException) {
			}
			return null;
		}

		/// <summary>
		/// Loads an object from a stream.
		/// </summary>
		/// <param name="metadata">The <see cref="IBinaryAssemblyMetadata"/> used to check if the stream matches the cached assembly.</param>
		/// <param name="stream">The stream to load the object from.</param>
		/// <returns>The object that was loaded, or <c>null</c> if the stream does not match the assembly.</returns>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public IBinaryAssembly LoadFromStream(IBinaryAssemblyMetadata metadata, Stream stream) {
			if (stream == null)
				throw new ArgumentNullException("stream");

			BinaryAssembly assembly = null;

			try {
				using (var reader = new BinaryReader(stream)) {
					if (reader.ReadString() != BinaryAssemblySerializer.FileHeader)
						return null;
					if (reader.ReadInt32() != BinaryAssemblySerializer.SerializerVersion)
						return null;

					// With metadata supplied, the cache is rejected on any mismatch of location,
					// timestamp or size, which makes a changed or moved assembly rebuild its
					// cache. Location is compared ignoring case, and a null location matches only
					// an empty stored string.
					if (metadata != null) {
						string location = reader.ReadString();
						if (string.Compare(location, metadata.Location ?? string.Empty, StringComparison.OrdinalIgnoreCase) != 0)
							return null;

						long lastModifiedTicks = reader.ReadInt64();
						// A missing timestamp on either side is stored as zero ticks, so a null
						// LastModifiedDateTime matches only a cache written with no timestamp.
						if (lastModifiedTicks != (metadata.LastModifiedDateTime.HasValue ? metadata.LastModifiedDateTime.Value.Ticks : 0))
							return null;

						long size = reader.ReadInt64();
						// A null size is treated as zero, the same value SaveToStream writes for a
						// null size.
						if (size != (metadata.Size ?? 0))
							return null;
					} else
						metadata = new BinaryAssemblyMetadata() { 
							Location = reader.ReadString(),
							LastModifiedDateTime = new System.DateTime(reader.ReadInt64()),
							Size = reader.ReadInt64()
						};

					// The assembly full name is read only after the metadata block, because
					// SaveToStream writes it in that position. Reordering either side breaks every
					// field that follows.
					AssemblyName assemblyName = AssemblyName.ParseFullName(reader.ReadString());
					assembly = new BinaryAssembly(assemblyName, metadata);

					// Get references and types from the stream
					IList<IAssemblyName> references = BinaryAssemblySerializer.DeserializeReferences(reader);
					// References must be read before types, since that is the write order in
					// SaveToStream and the stream has no markers between sections.
					IList<ITypeDefinition> types = BinaryAssemblySerializer.DeserializeTypes(reader, assemblyName);

					// With all information deserialized, connect the parts to create the assembly
					BinaryAssemblyLoader loader = new BinaryAssemblyLoader();
					BinaryAssemblyReferenceResolver referenceResolver = new BinaryAssemblyReferenceResolver(assembly);
					// The resolver is attached only while the loader links types, and Detach runs
					// in finally so a throwing LoadAllTypes does not leave it attached.
					try {
						referenceResolver.Attach();
						loader.LoadAllTypes(assemblyName, references, types);
					} finally {
						referenceResolver.Detach();
					}

					// Initialize is called only after all types are loaded, so the assembly sees
					// its complete type set.
					assembly.Initialize(loader);
				}
			}
			catch (IOException) {
				// An I/O failure part way through discards the half-built assembly rather than
				// returning it. Exceptions other than IOException still propagate to the caller.
				assembly = null;
			}
			return assembly;
		}

		/// <summary>
		/// Saves an object to a stream.
		/// </summary>
		/// <param name="assembly">The object to save.</param>
		/// <param name="stream">The stream to save to.</param>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public void SaveToStream(IBinaryAssembly assembly, Stream stream) {
			if (assembly == null)
				throw new ArgumentNullException("assembly");
			if (stream == null)
				throw new ArgumentNullException("stream");

			var assemblyName = assembly.GetAssemblyName();

			try {
				// The writer owns the stream and closes it when done. Field order here defines the
				// file format: header, version, location, ticks, size, assembly name, references,
				// then types. Any change needs SerializerVersion bumped so old caches are
				// rejected.
				using (var writer = new BinaryWriter(stream)) {
					writer.Write(BinaryAssemblySerializer.FileHeader);
					writer.Write(BinaryAssemblySerializer.SerializerVersion);
					writer.Write(assembly.Location ?? string.Empty);
					// A missing timestamp or size is written as zero, which LoadFromStream
					// compares against the same zero default.
					writer.Write(assembly.LastModifiedDateTime.HasValue ? assembly.LastModifiedDateTime.Value.Ticks : 0L);
					writer.Write(assembly.Size ?? 0L);
					writer.Write((assemblyName != null ? assemblyName.FullName : null) ?? string.Empty);
					BinaryAssemblySerializer.SerializeReferences(writer, assembly);
					BinaryAssemblySerializer.SerializeTypes(writer, assembly);
				}
			}
			catch (IOException) {
			}
		}
	}
}
