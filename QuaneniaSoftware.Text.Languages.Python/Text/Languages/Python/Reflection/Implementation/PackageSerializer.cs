using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {

	/// <summary>
	/// Serializes package references to and from a stream
	/// </summary>
	internal class PackageSerializer {

		private const string FileHeader = "Quanenia Software Python Language Add-on Reflection Data";
		private const int SerializerVersion = 1050;

		/// <summary>
		/// Temporary object used during serialization
		/// </summary>
		private class SerializationData {

			/// <summary>
			/// This is a string pool for the reader. Names that repeat across definitions share one
			/// string instance instead of one copy per occurrence.
			/// </summary>
			private Dictionary<string, string> cachedStrings = new Dictionary<string, string>();
			/// <summary>
			/// These are run only after the whole stream is read. That lets a member refer to a
			/// type index whose definition or built-in entry appears later in the stream.
			/// </summary>
			private IList<Action> delayedActions = new List<Action>();
			/// <summary>
			/// Writer side: this maps each type to the index it was first given. Each type
			/// therefore gets exactly one index, however many times it is referenced.
			/// </summary>
			private Dictionary<ITypeDefinition, int> typeToIndexMappings = new Dictionary<ITypeDefinition, int>();
			/// <summary>
			/// This is indexed by type index. The writer appends in first-encountered order, and
			/// the reader fills it by index and may hold null gaps.
			/// </summary>
			private IList<ITypeDefinition> types = new List<ITypeDefinition>();

			/// <summary>
			/// Gets or sets the module currently being declaring in the serialization data.
			/// </summary>
			/// <value>The module currently being declaring in the serialization data.</value>
			public IModuleReference DeclaringModule {
				// Definitions read afterwards are stamped with this module. It is reassigned at
				// the start of each module, so the reading order sets which module owns which
				// definition.
				get;
				set;
			}

			/// <summary>
			/// Executes any delayed actions.
			/// </summary>
			public void ExecuteDelayedActions() {
				// These run in the order they were queued. Each action only assigns a type from
				// the table, so order does not affect the result.
				foreach (var action in this.delayedActions) {
					if (action != null) action();
				}
			}

			/// <summary>
			/// Gets a string from the cache, and adds text as a new cached value as necessary.
			/// </summary>
			/// <param name="text">The text for which to return a cached string value.</param>
			/// <returns>A string that may be pooled to share.</returns>
			public string GetString(string text) {
			    // Null passes through without being pooled, because a dictionary key cannot be
			    // null.
			    if (text == null)
			        return null;

				string result;
			    // On the first sighting the given text itself becomes the pooled instance. Later
			    // equal strings return that first instance.
			    if (!this.cachedStrings.TryGetValue(text, out result)) {
					result = text;
					this.cachedStrings[result] = result;
				}

                return result;
			}

			/// <summary>
			/// Gets a type from the collection.
			/// </summary>
			/// <param name="index">The index to retrieve.</param>
			/// <returns>The <see cref="ITypeDefinition"/> at the specified index; otherwise, <c>null</c> if the index is invalid.</returns>
			public ITypeDefinition GetType(int index) {
				// An index outside the table yields null instead of throwing. That covers the -1
				// written for a missing type and indexes never filled while reading.
				if ((index >= 0) && (index < this.types.Count))
					return this.types[index];

				return null;
			}

			/// <summary>
			/// Gets the index at which a given type is located.
			/// </summary>
			/// <param name="typeDef">The type for which to inspect its index.</param>
			/// <returns>The index at which the type was found; otherwise, -1 if not found.</returns>
			public int GetTypeIndex(ITypeDefinition typeDef) {
			    // A null type is written as -1, which GetType later maps back to null.
			    if (typeDef == null)
					return -1;

				int result;
				if (this.typeToIndexMappings.TryGetValue(typeDef, out result))
					return result;

				// A new index equals the current count, so indexes are dense and start at 0. For
				// example, a third distinct type gets index 2.
				result = this.types.Count;
				this.types.Add(typeDef);
				this.typeToIndexMappings[typeDef] = result;

                return result;
			}

			/// <summary>
			/// Queues an action to be performed later.
			/// </summary>
			/// <param name="action">The action to add.</param>
			public void QueueDelayedAction(Action action) {
				this.delayedActions.Add(action);
			}

			/// <summary>
			/// Sets a type within the collection.
			/// </summary>
			/// <param name="index">The index at which the type should be stored.</param>
			/// <param name="typeDef">The new type.</param>
			public void SetType(int index, ITypeDefinition typeDef) {
				// Negative indexes are ignored, so a -1 read from the stream stores nothing.
				if (index >= 0) {
					// The list is grown with nulls until index is valid. For example, with 2
					// entries and index 4, 3 nulls are added (positions 2 to 4), and position 4 is
					// then overwritten.
					var additionalPadding = Math.Max(0, index - this.types.Count + 1);
					while (additionalPadding-- > 0)
						this.types.Add(null);
					// A later SetType at the same index replaces the earlier type. This is how
					// built-in entries written at the end fill their slots.
					this.types[index] = typeDef;
				}
			}

			/// <summary>
			/// Gets the current list of types, in the order they were declared in.
			/// </summary>
			/// <value>The current list of types, in the order they were declared in.</value>
			public IList<ITypeDefinition> Types {
				get {
					return this.types;
				}
			}

		}
		
		/// <summary>
		/// Deserializes an <see cref="IAliasedText"/> from the specified binary reader.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> from which to deserialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <returns>A deserialized <see cref="IAliasedText"/>.</returns>
		private static AliasedText DeserializeAliasedText(BinaryReader reader, SerializationData serializationData) {
			// Both parts are always present in the stream, because the writer stores null as an
			// empty string.
			var text = serializationData.GetString(reader.ReadString());
			var alias = serializationData.GetString(reader.ReadString());
			// An empty alias means "no alias" and is restored as null. An empty text is kept as it
			// is.
			if (String.IsNullOrEmpty(alias)) alias = null;

			return new AliasedText(text, alias);
		}
		
		/// <summary>
		/// Deserializes an <see cref="IAliasedTextCollection"/> from the specified binary reader.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> from which to deserialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <returns>A deserialized <see cref="IAliasedTextCollection"/>.</returns>
		private static AliasedTextCollection DeserializeAliasedTextCollection(BinaryReader reader, SerializationData serializationData) {
			var count = reader.ReadInt32();
			
			AliasedTextCollection result = null;
			
			// A zero count yields null rather than an empty collection. This mirrors the writer,
			// which stores a null collection as 0. Negative counts are also treated as empty.
			if (count > 0) {
				result = new AliasedTextCollection();
				
				while (count-- > 0) {
					var item = DeserializeAliasedText(reader, serializationData);
					if (item != null) result.Add(item);
				}

                // The collection is marked read-only only after all items are added, since Add is
                // needed while filling it.
                result.IsReadOnlyCore = true;
			}
			
			return result;
		}

		/// <summary>
		/// Deserializes built-in type references from the specified binary reader.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> from which to deserialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		private static void DeserializeBuiltinTypeReferences(BinaryReader reader, SerializationData serializationData) {
			var count = reader.ReadInt32();
			
			while (count-- > 0) {
				// This is the slot the writer gave the type, so the built-in type lands where
				// earlier references expect it.
				var typeDefIndex = reader.ReadInt32();
				var declaringModuleName = reader.ReadString();
				var typeDefName = reader.ReadString();

				// Only entries from the module named "builtins" are restored. Entries from other
				// built-in modules are read to advance the stream and then dropped, which leaves
				// their slots null.
				if (declaringModuleName == "builtins") {
					// The dynamic type is checked by name before the general lookup, so it is
					// restored as that specific instance.
					if (typeDefName == Builtins.Types.Dynamic.Name) {
						serializationData.SetType(typeDefIndex, Builtins.Types.Dynamic);
					}
					else {
						var builtinType = Builtins.Types.All[typeDefName];
						serializationData.SetType(typeDefIndex, builtinType);
					}
				}
			}
		}

		/// <summary>
		/// Deserializes an <see cref="IFieldDefinition"/> from the specified binary reader.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> from which to deserialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <param name="declaringType">The <see cref="ITypeDefinition"/> that declares the field.</param>
		/// <returns>A deserialized <see cref="IFieldDefinition"/>.</returns>
		private static FieldDefinition DeserializeFieldDefinition(BinaryReader reader, SerializationData serializationData, ITypeDefinition declaringType) {
			var name = serializationData.GetString(reader.ReadString());
			var isStatic = reader.ReadBoolean();
			// The type index is held until the delayed actions run, because the type may be
			// declared later in the stream or filled in by the built-in table.
			var typeIndex = reader.ReadInt32();
			var typeExpressionTextRange = DeserializeTextRange(reader);
			
			var fieldDef = new FieldDefinition() {
				name = name,
				isStatic = isStatic,
				declaringModule = serializationData.DeclaringModule,
				declaringType = declaringType,
				typeExpressionTextRange = typeExpressionTextRange
			};

			// This is deferred so that a forward or built-in type index resolves against the
			// complete table.
			serializationData.QueueDelayedAction(delegate {
				fieldDef.type = serializationData.GetType(typeIndex);
			});

			return fieldDef;
		}

		/// <summary>
		/// Deserializes an <see cref="IFieldDefinitionCollection"/> from the specified binary reader.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> from which to deserialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <param name="declaringType">The <see cref="ITypeDefinition"/> that declares the field.</param>
		/// <returns>A deserialized <see cref="IFieldDefinitionCollection"/>.</returns>
		private static FieldDefinitionCollection DeserializeFieldDefinitionCollection(BinaryReader reader, SerializationData serializationData, ITypeDefinition declaringType) {
			var count = reader.ReadInt32();
			
			FieldDefinitionCollection result = null;
			
			if (count > 0) {
				result = new FieldDefinitionCollection();
				
				while (count-- > 0) {
					var item = DeserializeFieldDefinition(reader, serializationData, declaringType);
					if (item != null) result.Add(item);
				}

                result.IsReadOnlyCore = true;
			}
			
			return result;
		}

		/// <summary>
		/// Deserializes an <see cref="IFunctionDefinition"/> from the specified binary reader.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> from which to deserialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <param name="declaringType">The <see cref="ITypeDefinition"/> that declares the function.</param>
		/// <returns>A deserialized <see cref="IFunctionDefinition"/>.</returns>
		private static FunctionDefinition DeserializeFunctionDefinition(BinaryReader reader, SerializationData serializationData, ITypeDefinition declaringType) {
			var name = serializationData.GetString(reader.ReadString());
			var docstring = reader.ReadString();
			var isClassMethod = reader.ReadBoolean();
			var isStaticMethod = reader.ReadBoolean();
			// Parameters come between the flags and the return type. The writer emits them in the
			// same place, so these reads cannot be reordered on one side only.
			var parameters = DeserializeParameterDefinitionCollection(reader, serializationData);
			var returnTypeIndex = reader.ReadInt32();
			var returnTypeExpressionTextRange = DeserializeTextRange(reader);
			
			var functionDef = new FunctionDefinition() {
				name = name,
				docstring = docstring,
				declaringModule = serializationData.DeclaringModule,
				declaringType = declaringType,
				isClassMethod = isClassMethod,
				isStaticMethod = isStaticMethod,
				parameters = parameters,
				returnTypeExpressionTextRange = returnTypeExpressionTextRange
			};

			// The return type is deferred for the same reason as field types: its index may not be
			// filled yet.
			serializationData.QueueDelayedAction(delegate {
				functionDef.returnType = serializationData.GetType(returnTypeIndex);
			});

			return functionDef;
		}
		
		/// <summary>
		/// Deserializes an <see cref="IFunctionDefinitionCollection"/> from the specified binary reader.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> from which to deserialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <param name="declaringType">The <see cref="ITypeDefinition"/> that declares the function.</param>
		/// <returns>A deserialized <see cref="IFunctionDefinitionCollection"/>.</returns>
		private static FunctionDefinitionCollection DeserializeFunctionDefinitionCollection(BinaryReader reader, SerializationData serializationData, ITypeDefinition declaringType) {
			var count = reader.ReadInt32();
			
			FunctionDefinitionCollection result = null;
			
			if (count > 0) {
				result = new FunctionDefinitionCollection();
				
				while (count-- > 0) {
					var item = DeserializeFunctionDefinition(reader, serializationData, declaringType);
					if (item != null) result.Add(item);
				}

                result.IsReadOnlyCore = true;
			}
			
			return result;
		}

		/// <summary>
		/// Deserializes an <see cref="IImportDefinition"/> from the specified binary reader.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> from which to deserialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <returns>A deserialized <see cref="IImportDefinition"/>.</returns>
		private static ImportDefinition DeserializeImportDefinition(BinaryReader reader, SerializationData serializationData) {
			var source = DeserializeAliasedText(reader, serializationData);
			var mergedNames = DeserializeAliasedTextCollection(reader, serializationData);

			var importDef = new ImportDefinition() {
				source = source,
				mergedNames = mergedNames,
			};
			
			return importDef;
		}
		
		/// <summary>
		/// Deserializes an <see cref="IImportDefinitionCollection"/> from the specified binary reader.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> from which to deserialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <returns>A deserialized <see cref="IImportDefinitionCollection"/>.</returns>
		private static ImportDefinitionCollection DeserializeImportDefinitionCollection(BinaryReader reader, SerializationData serializationData) {
			var count = reader.ReadInt32();
			
			ImportDefinitionCollection result = null;
			
			if (count > 0) {
				result = new ImportDefinitionCollection();
				
				while (count-- > 0) {
					var item = DeserializeImportDefinition(reader, serializationData);
					if (item != null) result.Add(item);
				}

                result.IsReadOnlyCore = true;
			}
			
			return result;
		}

		/// <summary>
		/// Deserializes an <see cref="IModuleDefinition"/> from the specified binary reader.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> from which to deserialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <returns>A deserialized <see cref="IModuleDefinition"/>.</returns>
		private static ModuleDefinition DeserializeModuleDefinition(BinaryReader reader, SerializationData serializationData) {
			var path = reader.ReadString();
			// This must be set before anything else in the module is read, so every nested
			// definition is stamped with this module.
			serializationData.DeclaringModule = new ModuleReference(path);
			// A null date was written as 0 ticks, so it comes back as DateTime with 0 ticks, not
			// as null. The same applies to a null size, which reads as 0.
			var fileLastModifiedDateTime = new DateTime(reader.ReadInt64());
			var fileSize = reader.ReadInt64();
			var publicNames = DeserializeStringCollection(reader);
			var externalPublicNameReferences = DeserializeStringCollection(reader);
			var imports = DeserializeImportDefinitionCollection(reader, serializationData);
			var types = DeserializeTypeDefinitionCollection(reader, serializationData);
			// A null declaring type marks module-level functions, as opposed to methods read
			// inside a type.
			var functions = DeserializeFunctionDefinitionCollection(reader, serializationData, null);
			var variables = DeserializeVariableDefinitionCollection(reader, serializationData);
			
			var moduleDef = new ModuleDefinition(path) {
				FileLastModifiedDateTime = fileLastModifiedDateTime,
				FileSize = fileSize,
				publicNames = publicNames,
				externalPublicNameReferences = externalPublicNameReferences,
				imports = imports,
				types = types,
				functions = functions,
				variables = variables,
			};
			
			return moduleDef;
		}
		
		/// <summary>
		/// Deserializes an <see cref="IModuleDefinitionCollection"/> from the specified binary reader.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> from which to deserialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <returns>A deserialized <see cref="IModuleDefinitionCollection"/>.</returns>
		private static ModuleDefinitionCollection DeserializeModuleDefinitionCollection(BinaryReader reader, SerializationData serializationData) {
			var count = reader.ReadInt32();
			
			ModuleDefinitionCollection result = null;
			
			if (count > 0) {
				result = new ModuleDefinitionCollection();
				
				while (count-- > 0) {
					var item = DeserializeModuleDefinition(reader, serializationData);
					if (item != null) result.Add(item);
				}

                result.IsReadOnlyCore = true;
			}
			
			return result;
		}

		/// <summary>
		/// Deserializes an <see cref="IModuleReference"/> from the specified binary reader.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> from which to deserialize.</param>
		/// <returns>A deserialized <see cref="IModuleReference"/>.</returns>
		private static IModuleReference DeserializeModuleReference(BinaryReader reader) {
			var isBuiltin = reader.ReadBoolean();
			var path = reader.ReadString();
			
			// An empty path means the writer had no module, so null is returned whatever the
			// built-in flag says.
			if (String.IsNullOrEmpty(path))
				return null;

            // Every built-in reference collapses to the single shared built-in module, whatever
            // path was stored.
            var result = isBuiltin ? Builtins.Module : new ModuleReference(path);

			return result;
		}

		/// <summary>
		/// Deserializes an <see cref="IPackageReference"/> from the specified binary reader.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> from which to deserialize.</param>
		/// <returns>A deserialized <see cref="IPackageReference"/>.</returns>
		private static PackageReference DeserializePackageReference(BinaryReader reader) {
			var path = reader.ReadString();
			
			var result = new PackageReference(path);

            return result;
		}

		/// <summary>
		/// Deserializes an <see cref="IPackageReferenceCollection"/> from the specified binary reader.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> from which to deserialize.</param>
		/// <returns>A deserialized <see cref="IPackageReferenceCollection"/>.</returns>
		private static PackageReferenceCollection DeserializePackageReferenceCollection(BinaryReader reader) {
			var count = reader.ReadInt32();
			
			PackageReferenceCollection result = null;
			
			if (count > 0) {
				result = new PackageReferenceCollection();
				
				while (count-- > 0) {
					var item = DeserializePackageReference(reader);
					if (item != null) result.Add(item);
				}

                result.IsReadOnlyCore = true;
			}
			
			return result;
		}

		/// <summary>
		/// Deserializes an <see cref="IParameterDefinition"/> from the specified binary reader.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> from which to deserialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <returns>A deserialized <see cref="IParameterDefinition"/>.</returns>
		private static ParameterDefinition DeserializeParameterDefinition(BinaryReader reader, SerializationData serializationData) {
			var name = serializationData.GetString(reader.ReadString());
			var kind = ParameterDefinitionKind.Normal;
			// The kind is stored as text. An empty or unknown value falls back to Normal.
			switch (serializationData.GetString(reader.ReadString())) {
				case "Optional":
					kind = ParameterDefinitionKind.Optional;
					break;
				case "Tuple":
					kind = ParameterDefinitionKind.Tuple;
					break;
				case "Dictionary":
					kind = ParameterDefinitionKind.Dictionary;
					break;
			}
			var typeIndex = reader.ReadInt32();
			var typeExpressionTextRange = DeserializeTextRange(reader);
			
			var parameterDef = new ParameterDefinition(name, kind) {
				typeExpressionTextRange = typeExpressionTextRange
			};

			// The parameter type is deferred like other member types.
			serializationData.QueueDelayedAction(delegate {
				parameterDef.type = serializationData.GetType(typeIndex);
			});

			return parameterDef;
		}

		/// <summary>
		/// Deserializes an <see cref="IParameterDefinitionCollection"/> from the specified binary reader.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> from which to deserialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <returns>A deserialized <see cref="IParameterDefinitionCollection"/>.</returns>
		private static ParameterDefinitionCollection DeserializeParameterDefinitionCollection(BinaryReader reader, SerializationData serializationData) {
			var count = reader.ReadInt32();
			
			ParameterDefinitionCollection result = null;
			
			if (count > 0) {
				result = new ParameterDefinitionCollection();
				
				while (count-- > 0) {
					var item = DeserializeParameterDefinition(reader, serializationData);
					if (item != null) result.Add(item);
				}

                result.IsReadOnlyCore = true;
			}
			
			return result;
		}

		/// <summary>
		/// Deserializes an <see cref="IEnumerable&lt;String&gt;"/> of strings from the specified binary reader.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> from which to deserialize.</param>
		/// <returns>A deserialized <see cref="IEnumerable&lt;String&gt;"/>.</returns>
		private static IEnumerable<string> DeserializeStringCollection(BinaryReader reader) {
			var count = reader.ReadInt32();
			
			IEnumerable<string> result = null;

			// Unlike other collections, -1 encodes null here and 0 yields an empty array. This
			// keeps "no names" distinct from "not computed".
			if (count >= 0) {
				var strings = new List<string>();
				
				while (count-- > 0) {
					var item = reader.ReadString();
					// Null or empty entries are dropped, so the array can be shorter than the
					// stored count.
					if (!String.IsNullOrEmpty(item))
						strings.Add(item);
				}

				result = strings.ToArray();
			}
			
			return result;
		}

		/// <summary>
		/// Deserializes an <see cref="TextRange"/> from the specified binary reader.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> from which to deserialize.</param>
		/// <returns>A deserialized <see cref="TextRange"/>.</returns>
		private static TextRange DeserializeTextRange(BinaryReader reader) {
			var start = reader.ReadInt32();
			var end = reader.ReadInt32();
			// A negative start or end restores TextRange.Deleted, so a deleted range round-trips
			// even though it is stored as plain offsets.
			if (start >= 0 && end >= 0)
				return new TextRange(start, end);
			return TextRange.Deleted;
		}

		/// <summary>
		/// Deserializes an <see cref="ITypeDefinition"/> from the specified binary reader.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> from which to deserialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <returns>A deserialized <see cref="ITypeDefinition"/>.</returns>
		private static TypeDefinition DeserializeTypeDefinition(BinaryReader reader, SerializationData serializationData) {
			// This is the index the writer gave this type, which other members use to refer to it.
			var index = reader.ReadInt32();
			var name = serializationData.GetString(reader.ReadString());
			var docstring = reader.ReadString();
			
			var typeDef = new TypeDefinition() {
				name = name,
				docstring = docstring,
				declaringModule = serializationData.DeclaringModule
			};

			// The type is registered before its members are read. Base types, methods, fields and
			// nested types that refer back to this type by index then find it.
			serializationData.SetType(index, typeDef);

			typeDef.baseTypes = DeserializeTypeReferenceCollection(reader, serializationData);
			typeDef.methods = DeserializeFunctionDefinitionCollection(reader, serializationData, typeDef);
			typeDef.fields = DeserializeFieldDefinitionCollection(reader, serializationData, typeDef);
			// Nested types recurse. They share the same table and DeclaringModule, so the module
			// assigned in DeserializeModuleDefinition owns them too.
			typeDef.nestedTypes = DeserializeTypeDefinitionCollection(reader, serializationData);

			return typeDef;
		}
		
		/// <summary>
		/// Deserializes an <see cref="ITypeDefinitionCollection"/> from the specified binary reader.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> from which to deserialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <returns>A deserialized <see cref="ITypeDefinitionCollection"/>.</returns>
		private static TypeDefinitionCollection DeserializeTypeDefinitionCollection(BinaryReader reader, SerializationData serializationData) {
			var count = reader.ReadInt32();
			
			TypeDefinitionCollection result = null;
			
			if (count > 0) {
				result = new TypeDefinitionCollection();
				
				while (count-- > 0) {
					var item = DeserializeTypeDefinition(reader, serializationData);
					if (item != null) result.Add(item);
				}

                result.IsReadOnlyCore = true;
			}
			
			return result;
		}

		/// <summary>
		/// Deserializes an <see cref="ITypeReference"/> from the specified binary reader.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> from which to deserialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <returns>A deserialized <see cref="ITypeReference"/>.</returns>
		private static ITypeReference DeserializeTypeReference(BinaryReader reader, SerializationData serializationData) {
			// A value other than -1 means the reference was itself a type definition in the table.
			// It is resolved immediately. If the slot is not filled yet, the module and name are
			// used instead.
			var typeDefIndex = reader.ReadInt32();
			var declaringModule = DeserializeModuleReference(reader);
			var name = serializationData.GetString(reader.ReadString());

			if (typeDefIndex != -1) {
				var typeDef = serializationData.GetType(typeDefIndex);
				if (typeDef != null)
					return typeDef;
			}

		    // Built-in references are looked up by name in the built-in type table instead of
		    // being created anew.
		    if (declaringModule != null && declaringModule.IsBuiltin)
			    return Builtins.Types.All[name];

		    // Any other reference is rebuilt as a plain name-and-module reference.
		    return new TypeReference() {
			    declaringModule = declaringModule,
			    name = name
		    };
		}
		
		/// <summary>
		/// Deserializes an <see cref="ITypeReferenceCollection"/> from the specified binary reader.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> from which to deserialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <returns>A deserialized <see cref="ITypeReferenceCollection"/>.</returns>
		private static TypeReferenceCollection DeserializeTypeReferenceCollection(BinaryReader reader, SerializationData serializationData) {
			var count = reader.ReadInt32();
			
			TypeReferenceCollection result = null;
			
			if (count > 0) {
				result = new TypeReferenceCollection();
				
				while (count-- > 0) {
					var item = DeserializeTypeReference(reader, serializationData);
					if (item != null) result.Add(item);
				}

                result.IsReadOnlyCore = true;
			}
			
			return result;
		}

		/// <summary>
		/// Deserializes an <see cref="IVariableDefinition"/> from the specified binary reader.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> from which to deserialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <returns>A deserialized <see cref="IVariableDefinition"/>.</returns>
		private static VariableDefinition DeserializeVariableDefinition(BinaryReader reader, SerializationData serializationData) {
			var name = serializationData.GetString(reader.ReadString());
			var typeIndex = reader.ReadInt32();
			var typeExpressionTextRange = DeserializeTextRange(reader);
			
			var variableDef = new VariableDefinition() {
				name = name,
				declaringModule = serializationData.DeclaringModule,
				typeExpressionTextRange = typeExpressionTextRange
			};

			serializationData.QueueDelayedAction(delegate {
				variableDef.type = serializationData.GetType(typeIndex);
			});

			return variableDef;
		}
		
		/// <summary>
		/// Deserializes an <see cref="IVariableDefinitionCollection"/> from the specified binary reader.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> from which to deserialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <returns>A deserialized <see cref="IVariableDefinitionCollection"/>.</returns>
		private static VariableDefinitionCollection DeserializeVariableDefinitionCollection(BinaryReader reader, SerializationData serializationData) {
			var count = reader.ReadInt32();
			
			VariableDefinitionCollection result = null;
			
			if (count > 0) {
				result = new VariableDefinitionCollection();
				
				while (count-- > 0) {
					var item = DeserializeVariableDefinition(reader, serializationData);
					if (item != null) result.Add(item);
				}

                result.IsReadOnlyCore = true;
			}
			
			return result;
		}

		/// <summary>
		/// Serializes the specified aliased text to a binary writer.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to which to serialize.</param>
		/// <param name="aliasedText">The <see cref="IAliasedText"/> to serialize.</param>
		private static void SerializeAliasedText(BinaryWriter writer, IAliasedText aliasedText) {
			// Nulls are written as empty strings because BinaryWriter.Write(string) rejects null.
			writer.Write(aliasedText.Text ?? String.Empty);
			writer.Write(aliasedText.Alias ?? String.Empty);
		}

		/// <summary>
		/// Serializes the specified aliased text collection to a binary writer.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to which to serialize.</param>
		/// <param name="aliasedTexts">The <see cref="IEnumerable&lt;IAliasedText&gt;"/> to serialize.</param>
		private static void SerializeAliasedTextCollection(BinaryWriter writer, IEnumerable<IAliasedText> aliasedTexts) {
			if (aliasedTexts != null) {
				// Null items are filtered before counting, so the count matches the items written.
				// The filter is enumerated twice, once for Count and once in the loop.
				aliasedTexts = aliasedTexts.Where(f => (f != null));

				writer.Write(aliasedTexts.Count());
				
				foreach (var aliasedText in aliasedTexts)
					SerializeAliasedText(writer, aliasedText);
			}
			else
				writer.Write(0);
		}

		/// <summary>
		/// Serializes built-in type references to a binary writer.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to which to serialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		private static void SerializeBuiltinTypeReferences(BinaryWriter writer, SerializationData serializationData) {
			// This is taken after all modules are written, so the table holds every type
			// referenced anywhere in the package. ToArray fixes the list before any further
			// GetTypeIndex calls.
			var builtinTypeDefs = serializationData.Types.Where(t => ((t != null) && (t.DeclaringModule != null) && t.DeclaringModule.IsBuiltin)).ToArray();
			
			writer.Write(builtinTypeDefs.Count());
			
			foreach (var builtinTypeDef in builtinTypeDefs) {
				// These types are already in the table, so this returns their existing index and
				// does not add a new one.
				writer.Write(serializationData.GetTypeIndex(builtinTypeDef));
				writer.Write(builtinTypeDef.DeclaringModule.Name ?? String.Empty);
				writer.Write(builtinTypeDef.Name ?? String.Empty);
			}
		}

		/// <summary>
		/// Serializes the specified field definition to a binary writer.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to which to serialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <param name="fieldDef">The <see cref="IFieldDefinition"/> to serialize.</param>
		private static void SerializeFieldDefinition(BinaryWriter writer, SerializationData serializationData, IFieldDefinition fieldDef) {
			writer.Write(fieldDef.Name ?? String.Empty);
			writer.Write(fieldDef.IsStatic);
			// Referencing a type here assigns it an index even if it is never written as a
			// definition. Such built-in types are written later by SerializeBuiltinTypeReferences.
			writer.Write(serializationData.GetTypeIndex(fieldDef.Type));
			SerializeTextRange(writer, fieldDef.TypeExpressionTextRange);
		}

		/// <summary>
		/// Serializes the specified field definition collection to a binary writer.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to which to serialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <param name="fieldDefs">The <see cref="IEnumerable&lt;IFieldDefinition&gt;"/> to serialize.</param>
		private static void SerializeFieldDefinitionCollection(BinaryWriter writer, SerializationData serializationData, IEnumerable<IFieldDefinition> fieldDefs) {
			if (fieldDefs != null) {
				fieldDefs = fieldDefs.Where(f => (f != null));

				writer.Write(fieldDefs.Count());
				
				foreach (var fieldDef in fieldDefs)
					SerializeFieldDefinition(writer, serializationData, fieldDef);
			}
			else
				writer.Write(0);
		}

		/// <summary>
		/// Serializes the specified function definition to a binary writer.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to which to serialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <param name="functionDef">The <see cref="IFunctionDefinition"/> to serialize.</param>
		private static void SerializeFunctionDefinition(BinaryWriter writer, SerializationData serializationData, IFunctionDefinition functionDef) {
			writer.Write(functionDef.Name ?? String.Empty);
			writer.Write(functionDef.Docstring ?? String.Empty);
			writer.Write(functionDef.IsClassMethod);
			writer.Write(functionDef.IsStaticMethod);
			SerializeParameterDefinitionCollection(writer, serializationData, functionDef.Parameters);
			writer.Write(serializationData.GetTypeIndex(functionDef.ReturnType));
			SerializeTextRange(writer, functionDef.ReturnTypeExpressionTextRange);
		}
		
		/// <summary>
		/// Serializes the specified function definition collection to a binary writer.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to which to serialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <param name="functionDefs">The <see cref="IEnumerable&lt;IFunctionDefinition&gt;"/> to serialize.</param>
		private static void SerializeFunctionDefinitionCollection(BinaryWriter writer, SerializationData serializationData, IEnumerable<IFunctionDefinition> functionDefs) {
			if (functionDefs != null) {
				functionDefs = functionDefs.Where(f => (f != null));

				writer.Write(functionDefs.Count());
				
				foreach (var functionDef in functionDefs)
					SerializeFunctionDefinition(writer, serializationData, functionDef);
			}
			else
				writer.Write(0);
		}

		/// <summary>
		/// Serializes the specified import definition to a binary writer.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to which to serialize.</param>
		/// <param name="importDef">The <see cref="IImportDefinition"/> to serialize.</param>
		private static void SerializeImportDefinition(BinaryWriter writer, IImportDefinition importDef) {
			SerializeAliasedText(writer, importDef.Source);
			SerializeAliasedTextCollection(writer, importDef.MergedNames);
		}

		/// <summary>
		/// Serializes the specified import definition collection to a binary writer.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to which to serialize.</param>
		/// <param name="importDefs">The <see cref="IEnumerable&lt;IImportDefinition&gt;"/> to serialize.</param>
		private static void SerializeImportDefinitionCollection(BinaryWriter writer, IEnumerable<IImportDefinition> importDefs) {
			if (importDefs != null) {
				importDefs = importDefs.Where(f => (f != null));

				writer.Write(importDefs.Count());
				
				foreach (var importDef in importDefs)
					SerializeImportDefinition(writer, importDef);
			}
			else
				writer.Write(0);
		}

		/// <summary>
		/// Serializes the specified module definition to a binary writer.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to which to serialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <param name="moduleDef">The <see cref="IModuleDefinition"/> to serialize.</param>
		private static void SerializeModuleDefinition(BinaryWriter writer, SerializationData serializationData, IModuleDefinition moduleDef) {
			writer.Write(moduleDef.Path ?? String.Empty);
			// Missing dates and sizes are written as 0 because the stream has no null marker for
			// these fields.
			writer.Write(moduleDef.FileLastModifiedDateTime.HasValue ? moduleDef.FileLastModifiedDateTime.Value.Ticks : (long)0);
			writer.Write(moduleDef.FileSize.HasValue ? moduleDef.FileSize.Value : (long)0);
			SerializeStringCollection(writer, moduleDef.PublicNames);
			SerializeStringCollection(writer, moduleDef.ExternalPublicNameReferences);
			SerializeImportDefinitionCollection(writer, moduleDef.Imports);
			// Types are written before functions and variables so that their indexes exist first.
			// Any index a later member refers to is valid either way, because the reader defers
			// those lookups.
			SerializeTypeDefinitionCollection(writer, serializationData, moduleDef.Types);
			SerializeFunctionDefinitionCollection(writer, serializationData, moduleDef.Functions);
			SerializeVariableDefinitionCollection(writer, serializationData, moduleDef.Variables);
		}
		
		/// <summary>
		/// Serializes the specified module definition collection to a binary writer.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to which to serialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <param name="moduleDefs">The <see cref="IEnumerable&lt;IModuleDefinition&gt;"/> to serialize.</param>
		private static void SerializeModuleDefinitionCollection(BinaryWriter writer, SerializationData serializationData, IEnumerable<IModuleDefinition> moduleDefs) {
			if (moduleDefs != null) {
				moduleDefs = moduleDefs.Where(f => (f != null));

				writer.Write(moduleDefs.Count());
				
				foreach (var moduleDef in moduleDefs)
					SerializeModuleDefinition(writer, serializationData, moduleDef);
			}
			else
				writer.Write(0);
		}

		/// <summary>
		/// Serializes the specified module reference to a binary writer.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to which to serialize.</param>
		/// <param name="moduleRef">The <see cref="IModuleReference"/> to serialize.</param>
		private static void SerializeModuleReference(BinaryWriter writer, IModuleReference moduleRef) {
			if (moduleRef != null) {
				writer.Write(moduleRef.IsBuiltin);
				writer.Write(moduleRef.Path ?? String.Empty);
			}
			else {
				// A null module is written as a non-built-in module with an empty path, which
				// DeserializeModuleReference maps back to null.
				writer.Write(false);
				writer.Write(String.Empty);
			}
		}

		/// <summary>
		/// Serializes the specified package reference to a binary writer.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to which to serialize.</param>
		/// <param name="packageRef">The <see cref="IPackageReference"/> to serialize.</param>
		private static void SerializePackageReference(BinaryWriter writer, IPackageReference packageRef) {
			writer.Write(packageRef.Path ?? String.Empty);
		}

		/// <summary>
		/// Serializes the specified package reference collection to a binary writer.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to which to serialize.</param>
		/// <param name="packageRefs">The <see cref="IEnumerable&lt;IPackageReference&gt;"/> to serialize.</param>
		private static void SerializePackageReferenceCollection(BinaryWriter writer, IEnumerable<IPackageReference> packageRefs) {
			if (packageRefs != null) {
				packageRefs = packageRefs.Where(f => (f != null));

				writer.Write(packageRefs.Count());
				
				foreach (var packageRef in packageRefs)
					SerializePackageReference(writer, packageRef);
			}
			else
				writer.Write(0);
		}

		/// <summary>
		/// Serializes the specified parameter definition to a binary writer.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to which to serialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <param name="parameterDef">The <see cref="IParameterDefinition"/> to serialize.</param>
		private static void SerializeParameterDefinition(BinaryWriter writer, SerializationData serializationData, IParameterDefinition parameterDef) {
			writer.Write(parameterDef.Name ?? String.Empty);
			// Only one kind is stored. If a parameter reports several flags, Optional wins over
			// Tuple, and Tuple wins over Dictionary. Normal is written as an empty string.
			if (parameterDef.IsOptional)
				writer.Write("Optional");
			else if (parameterDef.IsTuple)
				writer.Write("Tuple");
			else if (parameterDef.IsDictionary)
				writer.Write("Dictionary");
			else
				writer.Write(String.Empty);
			writer.Write(serializationData.GetTypeIndex(parameterDef.Type));
			SerializeTextRange(writer, parameterDef.TypeExpressionTextRange);
		}
		
		/// <summary>
		/// Serializes the specified parameter definition collection to a binary writer.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to which to serialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <param name="parameterDefs">The <see cref="IEnumerable&lt;IParameterDefinition&gt;"/> to serialize.</param>
		private static void SerializeParameterDefinitionCollection(BinaryWriter writer, SerializationData serializationData, IEnumerable<IParameterDefinition> parameterDefs) {
			if (parameterDefs != null) {
				parameterDefs = parameterDefs.Where(f => (f != null));

				writer.Write(parameterDefs.Count());
				
				foreach (var parameterDef in parameterDefs)
					SerializeParameterDefinition(writer, serializationData, parameterDef);
			}
			else
				writer.Write(0);
		}

		/// <summary>
		/// Serializes the specified string collection to a binary writer.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to which to serialize.</param>
		/// <param name="strings">The <see cref="IEnumerable&lt;String&gt;"/> to serialize.</param>
		private static void SerializeStringCollection(BinaryWriter writer, IEnumerable<string> strings) {
			if (strings != null) {
				// There is no null filter here. The count includes every element, so each one must
				// be a non-null string or Write throws.
				writer.Write(strings.Count());
				
				foreach (var @string in strings)
					writer.Write(@string);
			}
			else
				writer.Write(-1);
		}

		/// <summary>
		/// Serializes the specified text range to a binary writer.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to which to serialize.</param>
		/// <param name="textRange">The <see cref="TextRange"/> to serialize.</param>
		private static void SerializeTextRange(BinaryWriter writer, TextRange textRange) {
			// Start and end offsets are written raw. Negative values are how a deleted range
			// survives the round trip.
			writer.Write(textRange.StartOffset);
			writer.Write(textRange.EndOffset);
		}

		/// <summary>
		/// Serializes the specified type definition to a binary writer.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to which to serialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <param name="typeDef">The <see cref="ITypeDefinition"/> to serialize.</param>
		private static void SerializeTypeDefinition(BinaryWriter writer, SerializationData serializationData, ITypeDefinition typeDef) {
			// Writing the index first lets the reader register the type in that slot before
			// reading its members.
			writer.Write(serializationData.GetTypeIndex(typeDef));
			writer.Write(typeDef.Name ?? String.Empty);
			writer.Write(typeDef.Docstring ?? String.Empty);
			SerializeTypeReferenceCollection(writer, serializationData, typeDef.BaseTypes);
			SerializeFunctionDefinitionCollection(writer, serializationData, typeDef.Methods);
			SerializeFieldDefinitionCollection(writer, serializationData, typeDef.Fields);
			SerializeTypeDefinitionCollection(writer, serializationData, typeDef.NestedTypes);
		}
		
		/// <summary>
		/// Serializes the specified type definition collection to a binary writer.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to which to serialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <param name="typeDefs">The <see cref="IEnumerable&lt;ITypeDefinition&gt;"/> to serialize.</param>
		private static void SerializeTypeDefinitionCollection(BinaryWriter writer, SerializationData serializationData, IEnumerable<ITypeDefinition> typeDefs) {
			if (typeDefs != null) {
				typeDefs = typeDefs.Where(f => (f != null));

				writer.Write(typeDefs.Count());
				
				foreach (var typeDef in typeDefs)
					SerializeTypeDefinition(writer, serializationData, typeDef);
			}
			else
				writer.Write(0);
		}

		/// <summary>
		/// Serializes the specified type reference to a binary writer.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to which to serialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <param name="typeRef">The <see cref="ITypeReference"/> to serialize.</param>
		private static void SerializeTypeReference(BinaryWriter writer, SerializationData serializationData, ITypeReference typeRef) {
			// A reference that is itself a type definition is stored by index. Anything else is
			// stored as -1 plus the module and name.
			writer.Write(serializationData.GetTypeIndex(typeRef as ITypeDefinition));
			SerializeModuleReference(writer, typeRef.DeclaringModule);
			writer.Write(typeRef.Name ?? String.Empty);
		}
		
		/// <summary>
		/// Serializes the specified type reference collection to a binary writer.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to which to serialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <param name="typeRefs">The <see cref="IEnumerable&lt;ITypeReference&gt;"/> to serialize.</param>
		private static void SerializeTypeReferenceCollection(BinaryWriter writer, SerializationData serializationData, IEnumerable<ITypeReference> typeRefs) {
			if (typeRefs != null) {
				typeRefs = typeRefs.Where(f => (f != null));

				writer.Write(typeRefs.Count());
				
				foreach (var typeRef in typeRefs)
					SerializeTypeReference(writer, serializationData, typeRef);
			}
			else
				writer.Write(0);
		}

		/// <summary>
		/// Serializes the specified variable definition to a binary writer.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to which to serialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <param name="variableDef">The <see cref="IVariableDefinition"/> to serialize.</param>
		private static void SerializeVariableDefinition(BinaryWriter writer, SerializationData serializationData, IVariableDefinition variableDef) {
			writer.Write(variableDef.Name ?? String.Empty);
			writer.Write(serializationData.GetTypeIndex(variableDef.Type));
			SerializeTextRange(writer, variableDef.TypeExpressionTextRange);
		}
		
		/// <summary>
		/// Serializes the specified variable definition collection to a binary writer.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to which to serialize.</param>
		/// <param name="serializationData">The session <see cref="SerializationData"/>.</param>
		/// <param name="variableDefs">The <see cref="IEnumerable&lt;IVariableDefinition&gt;"/> to serialize.</param>
		private static void SerializeVariableDefinitionCollection(BinaryWriter writer, SerializationData serializationData, IEnumerable<IVariableDefinition> variableDefs) {
			if (variableDefs != null) {
				variableDefs = variableDefs.Where(f => (f != null));

				writer.Write(variableDefs.Count());
				
				foreach (var variableDef in variableDefs)
					SerializeVariableDefinition(writer, serializationData, variableDef);
			}
			else
				writer.Write(0);
		}

		/// <summary>
		/// Loads metadata from the specified stream.
		/// </summary>
		/// <param name="stream">The <see cref="Stream"/> from which to read.</param>
		/// <returns>An <see cref="IPackageDefinitionMetadata"/>; or <c>null</c> if the stream was invalid.</returns>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public IPackageDefinitionMetadata LoadMetadataFromStream(Stream stream) {
			if (stream == null)
				throw new ArgumentNullException("stream");

			try {
				// Disposing the reader also closes the stream, so the caller cannot keep using it
				// after this call. The read order must match the first five writes in
				// SaveToStream: header, serializer version, language version, package path, hash
				// code.
				using (var reader = new BinaryReader(stream)) {
					// A stream with a different header is not treated as an error. It returns
					// null, so a caller can treat the file as having no cached data.
					if (reader.ReadString() != FileHeader)
						return null;

					// Data from any other serializer version is rejected, because the binary
					// layout has no per-field tags and cannot be read across versions. Changing
					// any read or write order in this class requires bumping SerializerVersion.
					if (reader.ReadInt32() != SerializerVersion)
						return null;
					
					// The language is stored as the text "2" or "3". Any value other than "2"
					// reads as Version3. Object-initializer members are evaluated in the order
					// written, so Version, Path and HashCode consume the stream in their stored
					// order.
					return new PackageDefinitionMetadata() {
						Version = (reader.ReadString() == "2") ? PythonVersion.Version2 : PythonVersion.Version3,
						Path = reader.ReadString(),
						HashCode = reader.ReadInt32()
					};
				}
			}
			catch (IOException) { }
			catch (UnauthorizedAccessException) { }

			return null;
		}

		/// <summary>
		/// Loads a package reference from the specified stream.
		/// </summary>
		/// <param name="stream">The <see cref="Stream"/> from which to read.</param>
		/// <returns>An <see cref="IPackageDefinition"/>; or <c>null</c> if the stream was invalid.</returns>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public IPackageDefinition LoadFromStream(Stream stream) {
			if (stream == null)
				throw new ArgumentNullException("stream");

		    try {
				PackageDefinition packageDef = null;

				// Disposing the reader also closes the stream.
				using (var reader = new BinaryReader(stream)) {
					if (reader.ReadString() != FileHeader)
						return null;

					if (reader.ReadInt32() != SerializerVersion)
						return null;

					var version = PythonVersion.Version3;
					if (reader.ReadString() == "2")
						version = PythonVersion.Version2;

					var path = reader.ReadString();
					packageDef = new PackageDefinition(version, path);
					// The hash code is read only to advance past it. Callers who need it use
					// LoadMetadataFromStream.
					reader.ReadInt32();
					
					// One SerializationData spans the whole package, so type indexes written for
					// one module resolve against types declared in any module.
					var serializationData = new SerializationData();

					// This sequence must mirror SaveToStream exactly: child packages, then
					// modules, then the built-in type table.
					packageDef.childPackages = DeserializePackageReferenceCollection(reader);
					packageDef.modules = DeserializeModuleDefinitionCollection(reader, serializationData);
					// Built-in types are stored after all modules because the writer only knows
					// every built-in type index once all modules have been written. They must be
					// placed into the type table before the delayed actions run.
					DeserializeBuiltinTypeReferences(reader, serializationData);

					// Field, function, parameter and variable types are assigned only now. By this
					// point every type index, whether declared in any module or built in, has been
					// filled in. An index that was never filled leaves the type null.
					serializationData.ExecuteDelayedActions();
				}

				return packageDef;
			}
			catch (IOException) {
				// Something went wrong, so return null
				return null;
			}
		}

		/// <summary>
		/// Saves the specified definition to a stream.
		/// </summary>
		/// <param name="packageDef">The <see cref="IPackageDefinition"/> to write to the stream.</param>
		/// <param name="stream">The <see cref="Stream"/> to which to write.</param>
		/// <param name="packageHashCode">The hash code of the package which identifies unique content.</param>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public void SaveToStream(IPackageDefinition packageDef, Stream stream, int packageHashCode) {
			if (packageDef == null)
				throw new ArgumentNullException("packageDef");
			if (stream == null)
				throw new ArgumentNullException("stream");

			try {
				// This is created before writing so that GetTypeIndex hands out indexes in
				// first-encountered order across every module in the package.
				var serializationData = new SerializationData();

				// Disposing the writer also closes the stream.
				using (var writer = new BinaryWriter(stream)) {
					writer.Write(FileHeader);
					writer.Write(SerializerVersion);
					// Any language version other than Version2 is written as "3", which matches
					// how the loaders read it back.
					writer.Write(packageDef.Version == PythonVersion.Version2 ? "2" : "3");
					writer.Write(((IPackageReference)packageDef).Path ?? String.Empty);
					// This is stored as given so that LoadMetadataFromStream can compare content
					// without reading the rest of the file.
					writer.Write(packageHashCode);

					SerializePackageReferenceCollection(writer, packageDef.ChildPackages);
					SerializeModuleDefinitionCollection(writer, serializationData, packageDef.Modules);
					// This must be written last. It enumerates the type table, which contains
					// every type referenced while writing the modules, including built-in ones
					// that were assigned indexes but never written as definitions.
					SerializeBuiltinTypeReferences(writer, serializationData);
				}
			}
			catch (IOException) { }
			catch (UnauthorizedAccessException) { }
		}

	}

}
