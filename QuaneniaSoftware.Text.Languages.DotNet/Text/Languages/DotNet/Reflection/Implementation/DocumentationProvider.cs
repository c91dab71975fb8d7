using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	/// <summary>
	/// Holds the inner XML of one member entry and parses it again on every lookup, so each getter
	/// costs a full parse.
	/// </summary>
	public class DocumentationProvider : IDocumentationProvider {
		private string documentation;

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentationProvider"/> class.
		/// </summary>
		/// <param name="documentation">The raw documentation.</param>
		public DocumentationProvider(string documentation) {
			// Wrapping the fragment in a single root lets the XML parser accept several top-level
			// elements such as summary, param and typeparam side by side.
			this.documentation = "<doc>" + documentation + "</doc>";
		}

		/// <summary>
		/// Appends the specified name to the specified string.
		/// </summary>
		/// <param name="key">The string receiving the appended name string.</param>
		/// <param name="genericTypeParameters">A lookup of generic type parameter names and their keys.</param>
		/// <param name="qualifiedName">The qualified name to append.</param>
		private static void AppendQualifiedName(StringBuilder key, Dictionary<string, string> genericTypeParameters, IQualifiedName qualifiedName) {
			// Append all identifiers
			if (qualifiedName.Identifiers != null) {
				// Handle the case where the qualified name is a single name matching a known generic type parameter
				if ((genericTypeParameters != null) && (qualifiedName.Identifiers.Count == 1)) {
					var typeSimpleName = qualifiedName.Identifiers[0];
					// A bare name with no type arguments that matches a known generic parameter is
					// written as its positional key, e.g. "T" becomes "`0" or "``0".
					if ((typeSimpleName != null) && (typeSimpleName.TypeArguments != null) && (typeSimpleName.TypeArguments.Count == 0) && (genericTypeParameters.ContainsKey(typeSimpleName.Text))) {
						key.Append(genericTypeParameters[typeSimpleName.Text]);
						return;
					}
				}

				int identifierIndex = 0;
				foreach (var name in qualifiedName.Identifiers) {
					if (name != null) {
						// Write period
						if (identifierIndex++ > 0)
							key.Append(".");

						// Write identifier name
						key.Append(name.Text);

						// Handle type arguments
						if (name.TypeArguments != null && (name.TypeArguments.Count > 0)) {
							key.Append("{");
							for (var typeArgIndex = 0; typeArgIndex < name.TypeArguments.Count; typeArgIndex++) {
								// Handle a comma between type args
								if (typeArgIndex > 0)
									key.Append(",");

								// Handle the type arg
								if (name.TypeArguments[typeArgIndex] != null)
									AppendQualifiedName(key, genericTypeParameters, name.TypeArguments[typeArgIndex]);
							}
							key.Append("}");
						}
					}
				}
			}

			// Output array rank specifiers
			if (qualifiedName.HasArrayRankSpecifiers) {
				var arrayRankSpecifiers = qualifiedName.ArrayRankSpecifiers;
				if (arrayRankSpecifiers != null) {
					foreach (var rankSpecifier in qualifiedName.ArrayRankSpecifiers) {
						key.Append("[");
						// Rank 1 writes "[]" and rank 3 writes "[,,]", one comma fewer than the
						// rank.
						if (rankSpecifier > 1)
							key.Append(new string(',', rankSpecifier - 1));
						key.Append("]");
					}
				}
			}
		}

		/// <summary>
		/// Returns the documentation key for the specified type definition.
		/// </summary>
		/// <param name="typeDef">The <see cref="ITypeDefinition" />.</param>
		/// <returns>The documentation key.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="typeDef" /> is <c>null</c>.</exception>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Def")]
		public static string GetDocumentationKey(ITypeDefinition typeDef) {
			if (typeDef == null)
				throw new ArgumentNullException(nameof(typeDef));

			var docPrefix = "T:";
			var fullName = typeDef.FullName ?? String.Empty;

			// Nested type names use '+' in the full name but '.' in documentation keys, e.g.
			// "Outer+Inner" becomes "T:Outer.Inner".
			return docPrefix + fullName.Replace('+', '.');
		}

		/// <summary>
		/// Returns the documentation key for the specified type member definition.
		/// </summary>
		/// <param name="typeMemberDef">The <see cref="ITypeMemberDefinition" />.</param>
		/// <param name="includeDeclaringType"><see langword="true" /> to include the declaring type's name; otherwise <see langword="false" />.</param>
		/// <returns>The documentation key.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="typeMemberDef" /> is <c>null</c>.</exception>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Def")]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public static string GetDocumentationKey(ITypeMemberDefinition typeMemberDef, bool includeDeclaringType) {
			if (typeMemberDef == null)
				throw new ArgumentNullException(nameof(typeMemberDef));

			var key = new StringBuilder();

			// Output the member type prefix
			switch (typeMemberDef.Kind) {
				case TypeMemberDefinitionKind.Event:
					key.Append("E:");
					break;
				case TypeMemberDefinitionKind.Field:
					key.Append("F:");
					break;
				case TypeMemberDefinitionKind.Property:
					key.Append("P:");
					break;
				// Methods, constructors and any other kind all share the "M:" prefix.
				default:
					key.Append("M:");
					break;
			}

			// Get generic type parameter names from the declaring types
			List<string> genericTypeParameters = null;
			var declaringType = typeMemberDef.DeclaringType;
			if (declaringType != null) {
				var declaringTypeFullName = typeMemberDef.DeclaringType.FullName ?? String.Empty;
				if (includeDeclaringType) {
					key.Append(declaringTypeFullName.Replace('+', '.'));
					key.Append(".");
				}
				while (declaringType != null) {
					if ((declaringType.IsGenericType) && (declaringType.TypeParameters != null) && (declaringType.TypeParameters.Count > 0)) {
						if (genericTypeParameters == null)
							genericTypeParameters = new List<string>();
						for (var typeParamIndex = 0; typeParamIndex < declaringType.TypeParameters.Count; typeParamIndex++) {
							var typeParam = declaringType.TypeParameters[typeParamIndex];
							// Inserting each outer type's parameters at the front puts the
							// outermost type's parameters first, so their order matches the type
							// nesting from outside in.
							genericTypeParameters.Insert(typeParamIndex, typeParam != null ? typeParam.Name : null);
						}
					}
					declaringType = declaringType.DeclaringType;
				}
			}

			// Output the member name
			if (typeMemberDef.Kind == TypeMemberDefinitionKind.Constructor) {
				if (typeMemberDef.IsStatic)
					key.Append("#cctor");
				else
					key.Append("#ctor");
			}
			else {
				var typeMemberName = typeMemberDef.Name;

				key.Append(typeMemberName);
			}

			// Create a generic type parameter mapping
			Dictionary<string, string> genericParameterMapping = null;
			if (genericTypeParameters != null && (genericTypeParameters.Count > 0)) {
				genericParameterMapping = new Dictionary<string, string>();
				var genericParamIndex = 0;
				foreach (var genericTypeParameter in genericTypeParameters) {
					// A null entry does not advance the index, so the positions after it shift
					// down by one.
					if (genericTypeParameter != null) {
						if (!String.IsNullOrEmpty(genericTypeParameter))
							genericParameterMapping[genericTypeParameter] = "`" + genericParamIndex;
						genericParamIndex++;
					}
				}
			}

			// Output the generic parameters
			if (typeMemberDef.IsGenericMethod && (typeMemberDef.TypeParameters != null) && (typeMemberDef.TypeParameters.Count > 0)) {
				// Generic methods add a double backtick and their arity, e.g. "Foo``2" for two
				// type parameters.
				key.Append("``");
				key.Append(typeMemberDef.TypeParameters.Count);

				if (genericParameterMapping == null)
					genericParameterMapping = new Dictionary<string, string>();
				for (var typeParamIndex = 0; typeParamIndex < typeMemberDef.TypeParameters.Count; typeParamIndex++) {
					var typeParam = typeMemberDef.TypeParameters[typeParamIndex];
					if ((typeParam != null) && (!String.IsNullOrEmpty(typeParam.Name)))
						genericParameterMapping[typeParam.Name] = "``" + typeParamIndex;
				}
			}

			// Output the parameters
			if (typeMemberDef.Parameters != null && (typeMemberDef.Parameters.Count > 0)) {
				key.Append("(");
				for (var paramIndex = 0; paramIndex < typeMemberDef.Parameters.Count; paramIndex++) {
					var parameter = typeMemberDef.Parameters[paramIndex];
					// A skipped parameter writes no text, but the comma check still uses
					// paramIndex, so a later parameter still gets its leading comma.
					if (parameter == null)
						continue;

					var type = parameter.Type;
					if ((type == null) || (type.QualifiedName == null))
						continue;

					if (paramIndex > 0)
						key.Append(",");

					AppendQualifiedName(key, genericParameterMapping, type.QualifiedName);

					// Both ref and out parameters are marked with a trailing "@".
					if (parameter.IsByReference || parameter.IsOutput)
						key.Append("@");
				}
				// A member with no parameters gets no parentheses at all, e.g. "M:Type.Method" and
				// not "M:Type.Method()".
				key.Append(")");
			}

			return key.ToString();
		}

		/// <summary>
		/// Gets the documentation for a parameter.
		/// </summary>
		/// <param name="name">The name of the parameter.</param>
		/// <returns>The documentation or an empty string if not found.</returns>
		public string GetParameter(string name) {
			// Make sure there is a name
			if (!String.IsNullOrEmpty(name)) {
				// Parse the XML
				try {
					var xml = XDocument.Parse(this.documentation);
					if (xml != null) {

						// Get the element
						var element = xml.Root.Elements("param")
							.Where(e => (e.Attribute("name") != null) && (e.Attribute("name").Value == name))
							.FirstOrDefault();
						if (element != null) {

							// Inner XML
							return element.Nodes().Aggregate(String.Empty, (result, node) => result += node.ToString()).Trim();
						}
					}
				}
				catch (XmlException) {
					// Mute exception
				}
			}

			// Not found
			return String.Empty;
		}

		/// <summary>
		/// Gets the summary documentation.
		/// </summary>
		/// <returns>The documentation or an empty string if not found.</returns>
		public string GetSummary() {
			// Parse the XML
			try {
				var xml = XDocument.Parse(this.documentation);
				if (xml != null) {

					// Get the element
					var element = xml.Root.Element("summary");
					if (element != null) {

						// Inner XML
						return element.Nodes().Aggregate(String.Empty, (result, node) => result += node.ToString()).Trim();
					}
				}
			}
			catch (XmlException) {
				// Mute exception
			}

			// Not found
			return String.Empty;
		}

		/// <summary>
		/// Gets the documentation for a type parameter.
		/// </summary>
		/// <param name="name">The name of the type parameter.</param>
		/// <returns>The documentation or an empty string if not found.</returns>
		public string GetTypeParameter(string name) {
			// Make sure there is a name
			if (!String.IsNullOrEmpty(name)) {
				// Parse the XML
				try {
					var xml = XDocument.Parse(this.documentation);
					if (xml != null) {

						// Get the element
						var element = xml.Root.Elements("typeparam")
							.Where(e => (e.Attribute("name") != null) && (e.Attribute("name").Value == name))
							.FirstOrDefault();
						if (element != null) {

							// Inner XML
							return element.Nodes().Aggregate(String.Empty, (result, node) => result += node.ToString()).Trim();
						}
					}
				}
				catch (XmlException) {
					// Mute exception
				}
			}

			// Not found
			return String.Empty;
		}
	}
}
