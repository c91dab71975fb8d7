/*
 * Converts a language project to XML and back, and can also write the smaller language definition
 * form of it. Writing builds an XDocument in CreateDocument, which calls the Create*Element
 * helpers for nested parts, then serializes it through WriteDocument into a string; SaveToFile
 * writes that string to disk. Reading goes the other way: LoadFromFile loads the XML and
 * ReadDocument rebuilds the object graph with the Read* helpers, which mirror the writers element
 * for element. A missing attribute is read back as null, false or an enum default, and
 * AddAttribute omits null values, so null text properties survive a round trip.
 */
namespace QuaneniaSoftware.Text.LanguageSerialization {

	using System;
	using System.Globalization;
	using System.IO;
	using System.Text;
	using System.Xml;
	using System.Xml.Linq;
	using QuaneniaSoftware.Text.LanguageSerialization.Implementation;
	using DynamicLexicalPatternType = QuaneniaSoftware.Text.Lexing.Implementation.DynamicLexicalPatternType;

	/// <summary>
	/// Reads and writes language projects (<c>.langproj</c>) and writes language definitions (<c>.langdef</c>), both in XML.
	/// </summary>
	/// <remarks>
	/// A language project holds the whole project. A language definition holds only what a language needs at run-time
	/// (key, description, example text, classification types and a dynamic lexer); it is read by
	/// <c>QuaneniaSoftware.Text.Implementation.SyntaxLanguageDefinitionSerializer</c>.
	/// </remarks>
	public class LanguageProjectSerializer {

		/// <summary>
		/// The root element of a language project.
		/// </summary>
		internal const string LanguageProjectElementName = "LanguageProject";

		/// <summary>
		/// The root element of a language definition.
		/// </summary>
		internal const string LanguageDefinitionElementName = "LanguageDefinition";

		/// <summary>
		/// A <see cref="StringWriter"/> whose XML declaration names UTF-8, the encoding the written files use.
		/// </summary>
		private sealed class Utf8StringWriter : StringWriter {
			/// <summary>
			/// The invariant culture keeps any formatting done through this writer independent of
			/// the current thread's culture.
			/// </summary>
			public Utf8StringWriter() : base(CultureInfo.InvariantCulture) {}
			public override Encoding Encoding {
				// XmlWriter takes the encoding named in the XML declaration from the writer's
				// Encoding, and StringWriter would otherwise report UTF-16; false means no byte
				// order mark.
				get { return new UTF8Encoding(false); }
			}
		}

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		#region NON-PUBLIC PROCEDURES (WRITING)
		/////////////////////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Adds an attribute when the value is not <c>null</c>.
		/// </summary>
		private static void AddAttribute(XElement element, string name, object value) {
			// Skipping null avoids the ArgumentNullException that XAttribute throws for a null
			// value, and the reader's GetAttribute turns the missing attribute back into null.
			if (value != null)
				element.Add(new XAttribute(name, value));
		}

		/// <summary>
		/// Returns the element of a file reference.
		/// </summary>
		private static XElement CreateFileRefElement(string name, FileRef fileRef) {
			// The three location attributes are each optional, so a reference written with only
			// FilePath set reads back with the other two as null.
			XElement element = new XElement(name);
			AddAttribute(element, "FilePath", fileRef.FilePath);
			AddAttribute(element, "ManifestResourceStreamName", fileRef.ManifestResourceStreamName);
			AddAttribute(element, "AssemblyName", fileRef.AssemblyName);
			return element;
		}

		/// <summary>
		/// Returns the element of a pattern group.
		/// </summary>
		private static XElement CreatePatternGroupElement(string name, DynamicLexicalPatternGroup group) {
			// Type is always written; when the attribute is missing, ReadPatternGroup falls back
			// to Explicit.
			XElement element = new XElement(name, new XAttribute("Type", group.Type));
			AddAttribute(element, "TokenKey", group.TokenKey);
			AddAttribute(element, "ClassificationTypeKey", group.ClassificationTypeKey);
			// CaseSensitivity is written only when set, and ReadPatternGroup reads a missing
			// attribute back as null.
			AddAttribute(element, "CaseSensitivity", group.CaseSensitivity);
			AddAttribute(element, "LookAheadPattern", group.LookAheadPattern);
			AddAttribute(element, "LookBehindPattern", group.LookBehindPattern);
			// Each pattern becomes its own Pattern element with a Value attribute, kept in list
			// order.
			foreach (string pattern in group.Patterns)
				element.Add(new XElement("Pattern", new XAttribute("Value", pattern ?? String.Empty)));
			return element;
		}

		/// <summary>
		/// Returns the element of a scope.
		/// </summary>
		private static XElement CreateScopeElement(string name, DynamicLexicalScope scope) {
			XElement element = new XElement(name);
			// Each part of a scope is optional and omitted when null; ReadScope looks each part up
			// by name, so their order here does not matter to the reader.
			if (scope.StartLexicalPatternGroup != null)
				element.Add(CreatePatternGroupElement("StartLexicalPatternGroup", scope.StartLexicalPatternGroup));
			if (scope.EndLexicalPatternGroup != null)
				element.Add(CreatePatternGroupElement("EndLexicalPatternGroup", scope.EndLexicalPatternGroup));
			if (scope.Transition != null)
				element.Add(CreateTransitionElement(scope.Transition));
			return element;
		}

		/// <summary>
		/// Returns the element of a transition.
		/// </summary>
		private static XElement CreateTransitionElement(LexicalStateTransition transition) {
			XElement element = new XElement("Transition");
			// ChildLanguage is stored as a file reference, not as the child language's content.
			if (transition.ChildLanguage != null)
				element.Add(CreateFileRefElement("ChildLanguage", transition.ChildLanguage));
			if (transition.ChildLexicalScope != null)
				element.Add(CreateScopeElement("ChildLexicalScope", transition.ChildLexicalScope));
			return element;
		}

		/// <summary>
		/// Returns the element of a dynamic lexer.
		/// </summary>
		private static XElement CreateDynamicLexerElement(DynamicLexer lexer) {
			// Macros are written before states, but the reader finds both containers by name
			// rather than by position.
			XElement macros = new XElement("LexicalMacros");
			foreach (DynamicLexicalMacro macro in lexer.LexicalMacros) {
				XElement macroElement = new XElement("LexicalMacro");
				AddAttribute(macroElement, "Key", macro.Key);
				AddAttribute(macroElement, "Pattern", macro.Pattern);
				macros.Add(macroElement);
			}

			XElement states = new XElement("LexicalStates");
			foreach (DynamicLexicalState state in lexer.LexicalStates) {
				XElement stateElement = new XElement("LexicalState");
				AddAttribute(stateElement, "Key", state.Key);
				AddAttribute(stateElement, "Description", state.Description);
				AddAttribute(stateElement, "DefaultTokenKey", state.DefaultTokenKey);
				AddAttribute(stateElement, "DefaultClassificationTypeKey", state.DefaultClassificationTypeKey);
				// DefaultCaseSensitivity is written even when it holds the default;
				// ReadDynamicLexer substitutes Sensitive only when the attribute is missing.
				stateElement.Add(new XAttribute("DefaultCaseSensitivity", state.DefaultCaseSensitivity));

				// The container elements are written even when they are empty; GetItems on the
				// reading side also accepts them being absent.
				XElement children = new XElement("ChildLexicalStates");
				foreach (DynamicLexicalStateRef child in state.ChildLexicalStates) {
					XElement childElement = new XElement("ChildLexicalState");
					AddAttribute(childElement, "Key", child.Key);
					children.Add(childElement);
				}
				stateElement.Add(children);

				XElement scopes = new XElement("LexicalScopes");
				foreach (DynamicLexicalScope scope in state.LexicalScopes)
					scopes.Add(CreateScopeElement("LexicalScope", scope));
				stateElement.Add(scopes);

				XElement groups = new XElement("LexicalPatternGroups");
				foreach (DynamicLexicalPatternGroup group in state.LexicalPatternGroups)
					groups.Add(CreatePatternGroupElement("LexicalPatternGroup", group));
				stateElement.Add(groups);

				// The state's own transition is read back with stateElement.Element("Transition"),
				// separately from transitions nested inside scopes.
				if (state.Transition != null)
					stateElement.Add(CreateTransitionElement(state.Transition));
				states.Add(stateElement);
			}

			return new XElement("DynamicLexer", macros, states);
		}

		/// <summary>
		/// Returns the document of a project, or of its language definition.
		/// </summary>
		private static XDocument CreateDocument(LanguageProject project, bool isLanguageDefinition) {
			// FormatVersion is always 1 here, and ReadDocument does not read it.
			XElement root = new XElement(isLanguageDefinition ? LanguageDefinitionElementName : LanguageProjectElementName, new XAttribute("FormatVersion", 1));
			AddAttribute(root, "LanguageKey", project.LanguageKey);
			AddAttribute(root, "LanguageDescription", project.LanguageDescription);
			// Code-generation settings belong only to the project, so a definition leaves them out
			// and reads back with them as null or false.
			if (!isLanguageDefinition) {
				AddAttribute(root, "OutputLanguageKey", project.OutputLanguageKey);
				AddAttribute(root, "OutputNamespaceName", project.OutputNamespaceName);
				AddAttribute(root, "OutputPath", project.OutputPath);
				// The bool is written through XmlConvert as "true" or "false", which
				// GetBooleanAttribute accepts.
				root.Add(new XAttribute("OutputLanguageDefinition", project.OutputLanguageDefinition));
			}

			// The example text is element content rather than an attribute, so line breaks in it
			// are kept as text.
			if (project.ExampleText != null)
				root.Add(new XElement("ExampleText", project.ExampleText));

			// A ClassificationTypes container is always written, even when the list is empty.
			XElement classificationTypes = new XElement("ClassificationTypes");
			foreach (ClassificationType classificationType in project.ClassificationTypes) {
				XElement element = new XElement("ClassificationType");
				AddAttribute(element, "Key", classificationType.Key);
				AddAttribute(element, "Description", classificationType.Description);
				HighlightingStyle style = classificationType.DefaultStyle;
				if (style != null) {
					// IsBold and IsItalic are always present on a written style, while the colours
					// are omitted when null.
					XElement styleElement = new XElement("DefaultStyle", new XAttribute("IsBold", style.IsBold), new XAttribute("IsItalic", style.IsItalic));
					AddAttribute(styleElement, "Foreground", style.Foreground);
					AddAttribute(styleElement, "Background", style.Background);
					element.Add(styleElement);
				}
				classificationTypes.Add(element);
			}
			root.Add(classificationTypes);

			// Lexer: a language definition can only hold a dynamic lexer, which is all it can run
			if (project.Lexer is DynamicLexer)
				root.Add(CreateDynamicLexerElement((DynamicLexer)project.Lexer));
			else if ((project.Lexer is ProgrammaticLexer) && (!isLanguageDefinition)) {
				ProgrammaticLexer lexer = (ProgrammaticLexer)project.Lexer;
				XElement states = new XElement("LexicalStates");
				foreach (ProgrammaticLexicalState state in lexer.LexicalStates) {
					XElement element = new XElement("LexicalState");
					AddAttribute(element, "Key", state.Key);
					AddAttribute(element, "Description", state.Description);
					states.Add(element);
				}
				XElement tokens = new XElement("TokenDeclarations");
				foreach (ProgrammaticTokenDeclaration token in lexer.TokenDeclarations) {
					XElement element = new XElement("TokenDeclaration");
					AddAttribute(element, "Key", token.Key);
					AddAttribute(element, "Description", token.Description);
					tokens.Add(element);
				}
				// The IsMergable flag and both lists sit under one ProgrammaticLexer element so
				// that the reader can tell which lexer kind to build.
				root.Add(new XElement("ProgrammaticLexer", new XAttribute("IsMergable", lexer.IsMergable), states, tokens));
			}
			else if ((project.Lexer is DataflowLexer) && (!isLanguageDefinition)) {
				DataflowLexer lexer = (DataflowLexer)project.Lexer;
				XElement element = new XElement("DataflowLexer");
				AddAttribute(element, "ParserName", lexer.ParserName);
				// ImageFile is nested as a file reference element, the same form that
				// ChildLanguage uses.
				if (lexer.ImageFile != null)
					element.Add(CreateFileRefElement("ImageFile", lexer.ImageFile));
				root.Add(element);
			}

			// AST nodes and the LL parser settings are kept only in the project form.
			if (!isLanguageDefinition) {
				XElement astNodes = new XElement("AstNodes");
				foreach (AstNode node in project.AstNodes) {
					XElement element = new XElement("AstNode");
					AddAttribute(element, "Key", node.Key);
					AddAttribute(element, "Description", node.Description);
					foreach (AstNodeProperty property in node.Properties) {
						// PropertyType is always written; properties are direct children of the
						// AstNode with no list container, and the reader uses
						// element.Elements("Property") to match.
						XElement propertyElement = new XElement("Property", new XAttribute("PropertyType", property.PropertyType));
						AddAttribute(propertyElement, "Key", property.Key);
						AddAttribute(propertyElement, "Description", property.Description);
						AddAttribute(propertyElement, "Type", property.Type);
						element.Add(propertyElement);
					}
					astNodes.Add(element);
				}
				root.Add(astNodes);

				// LLParser is written only when set, and ReadDocument leaves it unset when the
				// element is absent.
				if (project.LLParser != null) {
					XElement element = new XElement("LLParser");
					AddAttribute(element, "DebuggerAssemblyPath", project.LLParser.DebuggerAssemblyPath);
					AddAttribute(element, "DebuggerParserTypeName", project.LLParser.DebuggerParserTypeName);
					root.Add(element);
				}
			}

			return new XDocument(root);
		}

		/// <summary>
		/// Writes a document; new lines within text are written as character references so that they are read back unchanged.
		/// </summary>
		private static void WriteDocument(XDocument document, TextWriter writer) {
			// Entitizing matters most for attribute values such as Pattern: XML attribute-value
			// normalization would otherwise turn a line break into a space when the file is read.
			XmlWriterSettings settings = new XmlWriterSettings() {
				Indent = true,
				IndentChars = "\t",
				NewLineHandling = NewLineHandling.Entitize,
			};
			// Disposing the XmlWriter flushes its buffer into the TextWriter; SaveToString reads
			// the text only after this returns, so the output is complete.
			using (XmlWriter xmlWriter = XmlWriter.Create(writer, settings))
				document.Save(xmlWriter);
		}

		#endregion

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		#region NON-PUBLIC PROCEDURES (READING)
		/////////////////////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Returns the value of an attribute, or <c>null</c>.
		/// </summary>
		private static string GetAttribute(XElement element, string name) {
			XAttribute attribute = element.Attribute(name);
			// An absent attribute and one with an empty value stay distinct: the first gives null,
			// the second gives an empty string.
			return (attribute != null) ? attribute.Value : null;
		}

		/// <summary>
		/// Returns the value of a <see cref="bool"/> attribute, or <c>false</c>.
		/// </summary>
		private static bool GetBooleanAttribute(XElement element, string name) {
			string value = GetAttribute(element, name);
			// Lower-casing lets "True" or "TRUE" parse; XmlConvert.ToBoolean accepts "true",
			// "false", "1" or "0" and throws FormatException for anything else, and a missing
			// attribute gives false.
			return (value != null) && XmlConvert.ToBoolean(value.ToLowerInvariant());
		}

		/// <summary>
		/// Returns the value of an enumeration attribute, or <c>null</c>.
		/// </summary>
		private static T? GetEnumAttribute<T>(XElement element, string name) where T : struct {
			string value = GetAttribute(element, name);
			// Parsing ignores case; an unrecognized name makes Enum.Parse throw ArgumentException,
			// which stops the whole read.
			return (value != null) ? (T?)Enum.Parse(typeof(T), value, true) : null;
		}

		/// <summary>
		/// Returns the children of the child element of an element.
		/// </summary>
		private static System.Collections.Generic.IEnumerable<XElement> GetItems(XElement element, string listName, string itemName) {
			XElement list = element.Element(listName);
			// Returning an empty array when the container is missing lets every foreach below
			// treat an absent list as an empty one.
			return (list != null) ? list.Elements(itemName) : new XElement[0];
		}

		/// <summary>
		/// Reads a file reference.
		/// </summary>
		private static FileRef ReadFileRef(XElement element) {
			// The null guard lets callers pass the result of element.Element(...) directly, so an
			// absent part becomes a null property.
			if (element == null)
				return null;
			return new FileRef() {
				FilePath = GetAttribute(element, "FilePath"),
				ManifestResourceStreamName = GetAttribute(element, "ManifestResourceStreamName"),
				AssemblyName = GetAttribute(element, "AssemblyName"),
			};
		}

		/// <summary>
		/// Reads a pattern group.
		/// </summary>
		private static DynamicLexicalPatternGroup ReadPatternGroup(XElement element) {
			if (element == null)
				return null;

			DynamicLexicalPatternGroup group = new DynamicLexicalPatternGroup() {
				Type = GetEnumAttribute<DynamicLexicalPatternType>(element, "Type") ?? DynamicLexicalPatternType.Explicit,
				TokenKey = GetAttribute(element, "TokenKey"),
				ClassificationTypeKey = GetAttribute(element, "ClassificationTypeKey"),
				CaseSensitivity = GetEnumAttribute<CaseSensitivity>(element, "CaseSensitivity"),
				LookAheadPattern = GetAttribute(element, "LookAheadPattern"),
				LookBehindPattern = GetAttribute(element, "LookBehindPattern"),
			};
			foreach (XElement pattern in element.Elements("Pattern"))
				group.Patterns.Add(GetAttribute(pattern, "Value"));
			return group;
		}

		/// <summary>
		/// Reads a scope.
		/// </summary>
		private static DynamicLexicalScope ReadScope(XElement element) {
			if (element == null)
				return null;
			// This mirrors CreateScopeElement: each of the three parts is null when its element is
			// missing.
			return new DynamicLexicalScope() {
				StartLexicalPatternGroup = ReadPatternGroup(element.Element("StartLexicalPatternGroup")),
				EndLexicalPatternGroup = ReadPatternGroup(element.Element("EndLexicalPatternGroup")),
				Transition = ReadTransition(element.Element("Transition")),
			};
		}

		/// <summary>
		/// Reads a transition.
		/// </summary>
		private static LexicalStateTransition ReadTransition(XElement element) {
			if (element == null)
				return null;
			// ReadTransition and ReadScope call each other, following the same nesting as the
			// writer.
			return new LexicalStateTransition() {
				ChildLanguage = ReadFileRef(element.Element("ChildLanguage")),
				ChildLexicalScope = ReadScope(element.Element("ChildLexicalScope")),
			};
		}

		/// <summary>
		/// Reads a dynamic lexer.
		/// </summary>
		private static DynamicLexer ReadDynamicLexer(XElement element) {
			// A DynamicLexer element with no lists reads as a lexer with empty macro and state
			// lists.
			DynamicLexer lexer = new DynamicLexer();
			foreach (XElement macroElement in GetItems(element, "LexicalMacros", "LexicalMacro"))
				lexer.LexicalMacros.Add(new DynamicLexicalMacro() { Key = GetAttribute(macroElement, "Key"), Pattern = GetAttribute(macroElement, "Pattern") });

			foreach (XElement stateElement in GetItems(element, "LexicalStates", "LexicalState")) {
				DynamicLexicalState state = new DynamicLexicalState() {
					Key = GetAttribute(stateElement, "Key"),
					Description = GetAttribute(stateElement, "Description"),
					DefaultTokenKey = GetAttribute(stateElement, "DefaultTokenKey"),
					DefaultClassificationTypeKey = GetAttribute(stateElement, "DefaultClassificationTypeKey"),
					DefaultCaseSensitivity = GetEnumAttribute<CaseSensitivity>(stateElement, "DefaultCaseSensitivity") ?? CaseSensitivity.Sensitive,
					Transition = ReadTransition(stateElement.Element("Transition")),
				};
				foreach (XElement childElement in GetItems(stateElement, "ChildLexicalStates", "ChildLexicalState"))
					state.ChildLexicalStates.Add(new DynamicLexicalStateRef() { Key = GetAttribute(childElement, "Key") });
				foreach (XElement scopeElement in GetItems(stateElement, "LexicalScopes", "LexicalScope"))
					state.LexicalScopes.Add(ReadScope(scopeElement));
				foreach (XElement groupElement in GetItems(stateElement, "LexicalPatternGroups", "LexicalPatternGroup"))
					state.LexicalPatternGroups.Add(ReadPatternGroup(groupElement));
				// States are added in document order, so their order in the file is kept in
				// LexicalStates.
				lexer.LexicalStates.Add(state);
			}
			return lexer;
		}

		/// <summary>
		/// Reads a project, or the project of a language definition.
		/// </summary>
		private static LanguageProject ReadDocument(XDocument document) {
			XElement root = document.Root;
			// Both root names are accepted, so a language definition loads as a project whose
			// project-only fields are null or false and whose AST node list is empty.
			if ((root == null) || ((root.Name != LanguageProjectElementName) && (root.Name != LanguageDefinitionElementName)))
				throw new InvalidDataException("The XML is not a language project: its root element is not '" + LanguageProjectElementName + "'.");

			LanguageProject project = new LanguageProject() {
				LanguageKey = GetAttribute(root, "LanguageKey"),
				LanguageDescription = GetAttribute(root, "LanguageDescription"),
				OutputLanguageKey = GetAttribute(root, "OutputLanguageKey"),
				OutputNamespaceName = GetAttribute(root, "OutputNamespaceName"),
				OutputPath = GetAttribute(root, "OutputPath"),
				OutputLanguageDefinition = GetBooleanAttribute(root, "OutputLanguageDefinition"),
			};

			XElement exampleText = root.Element("ExampleText");
			if (exampleText != null)
				project.ExampleText = exampleText.Value;

			foreach (XElement element in GetItems(root, "ClassificationTypes", "ClassificationType")) {
				ClassificationType classificationType = new ClassificationType() {
					Key = GetAttribute(element, "Key"),
					Description = GetAttribute(element, "Description"),
				};
				XElement styleElement = element.Element("DefaultStyle");
				if (styleElement != null) {
					// A DefaultStyle without IsBold or IsItalic reads them as false.
					classificationType.DefaultStyle = new HighlightingStyle() {
						Foreground = GetAttribute(styleElement, "Foreground"),
						Background = GetAttribute(styleElement, "Background"),
						IsBold = GetBooleanAttribute(styleElement, "IsBold"),
						IsItalic = GetBooleanAttribute(styleElement, "IsItalic"),
					};
				}
				project.ClassificationTypes.Add(classificationType);
			}

			XElement lexerElement;
			// Only the first lexer element found, in the order dynamic, programmatic, dataflow, is
			// read; with none, this method does not assign Lexer.
			if ((lexerElement = root.Element("DynamicLexer")) != null)
				project.Lexer = ReadDynamicLexer(lexerElement);
			else if ((lexerElement = root.Element("ProgrammaticLexer")) != null) {
				// IsMergable is false when the attribute is missing.
				ProgrammaticLexer lexer = new ProgrammaticLexer() { IsMergable = GetBooleanAttribute(lexerElement, "IsMergable") };
				foreach (XElement element in GetItems(lexerElement, "LexicalStates", "LexicalState"))
					lexer.LexicalStates.Add(new ProgrammaticLexicalState() { Key = GetAttribute(element, "Key"), Description = GetAttribute(element, "Description") });
				foreach (XElement element in GetItems(lexerElement, "TokenDeclarations", "TokenDeclaration"))
					lexer.TokenDeclarations.Add(new ProgrammaticTokenDeclaration() { Key = GetAttribute(element, "Key"), Description = GetAttribute(element, "Description") });
				project.Lexer = lexer;
			}
			else if ((lexerElement = root.Element("DataflowLexer")) != null)
				project.Lexer = new DataflowLexer() { ParserName = GetAttribute(lexerElement, "ParserName"), ImageFile = ReadFileRef(lexerElement.Element("ImageFile")) };

			foreach (XElement element in GetItems(root, "AstNodes", "AstNode")) {
				AstNode node = new AstNode() { Key = GetAttribute(element, "Key"), Description = GetAttribute(element, "Description") };
				foreach (XElement propertyElement in element.Elements("Property")) {
					node.Properties.Add(new AstNodeProperty() {
						Key = GetAttribute(propertyElement, "Key"),
						Description = GetAttribute(propertyElement, "Description"),
						PropertyType = GetEnumAttribute<AstNodePropertyType>(propertyElement, "PropertyType") ?? AstNodePropertyType.Simple,
						Type = GetAttribute(propertyElement, "Type"),
					});
				}
				project.AstNodes.Add(node);
			}

			XElement llParserElement = root.Element("LLParser");
			// An absent LLParser element leaves the project's LLParser as created by its
			// constructor.
			if (llParserElement != null)
				project.LLParser = new LLParser() { DebuggerAssemblyPath = GetAttribute(llParserElement, "DebuggerAssemblyPath"), DebuggerParserTypeName = GetAttribute(llParserElement, "DebuggerParserTypeName") };

			return project;
		}

		#endregion

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		#region PUBLIC PROCEDURES
		/////////////////////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Reads a language definition of the older one-file XML form into a new project.
		/// </summary>
		/// <param name="path">The path of the definition.</param>
		/// <returns>The <see cref="LanguageProject"/>.</returns>
		public LanguageProject ImportFromFile(string path) {
			if (path == null)
				throw new ArgumentNullException("path");
			// Reading and converting the older format is done entirely by
			// LanguageDefinitionImporter; this method only checks the path and loads the XML.
			return LanguageDefinitionImporter.Import(XDocument.Load(path, LoadOptions.PreserveWhitespace));
		}

		/// <summary>
		/// Reads a language project from a file.
		/// </summary>
		/// <param name="path">The path of the <c>.langproj</c> file.</param>
		/// <returns>The <see cref="LanguageProject"/>, whose <see cref="LanguageProject.Filename"/> is the path.</returns>
		public LanguageProject LoadFromFile(string path) {
			if (path == null)
				throw new ArgumentNullException("path");

			// PreserveWhitespace keeps whitespace-only text, so example text made only of spaces
			// or line breaks is not dropped on load.
			LanguageProject project = ReadDocument(XDocument.Load(path, LoadOptions.PreserveWhitespace));
			// Filename is not stored in the XML; it is set from the path the project was loaded
			// from.
			project.Filename = path;
			return project;
		}

		/// <summary>
		/// Writes a language project, or its language definition, to a file.
		/// </summary>
		/// <param name="project">The <see cref="LanguageProject"/>.</param>
		/// <param name="path">The path of the file.</param>
		/// <param name="isLanguageDefinition"><c>true</c> to write the language definition (<c>.langdef</c>); <c>false</c> to write the project (<c>.langproj</c>).</param>
		public void SaveToFile(LanguageProject project, string path, bool isLanguageDefinition) {
			// The project's null check happens in SaveToString, before the file is opened.
			if (path == null)
				throw new ArgumentNullException("path");
			// The text is written without a byte order mark, matching the UTF-8 declaration
			// produced by Utf8StringWriter; an existing file at the path is overwritten.
			File.WriteAllText(path, this.SaveToString(project, isLanguageDefinition), new UTF8Encoding(false));
		}

		/// <summary>
		/// Writes a language project, or its language definition, to a string.
		/// </summary>
		/// <param name="project">The <see cref="LanguageProject"/>.</param>
		/// <param name="isLanguageDefinition"><c>true</c> to write the language definition (<c>.langdef</c>); <c>false</c> to write the project (<c>.langproj</c>).</param>
		/// <returns>The XML.</returns>
		public string SaveToString(LanguageProject project, bool isLanguageDefinition) {
			if (project == null)
				throw new ArgumentNullException("project");

			// The writer's UTF-8 Encoding makes the declaration read encoding="utf-8" even though
			// the result is a .NET string.
			using (StringWriter writer = new Utf8StringWriter()) {
				// The document is fully built before anything is written, so an exception while
				// building leaves the writer empty.
				WriteDocument(CreateDocument(project, isLanguageDefinition), writer);
				// ToString is called only after WriteDocument has disposed its XmlWriter, so all
				// buffered output is already in the string.
				return writer.ToString();
			}
		}

		#endregion

	}

}
