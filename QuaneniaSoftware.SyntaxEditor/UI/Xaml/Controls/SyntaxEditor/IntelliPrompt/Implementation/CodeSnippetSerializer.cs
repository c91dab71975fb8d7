namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.IO;
	using System.Linq;
	using System.Xml;
	using System.Xml.Linq;

	/// <summary>
	/// Provides the ability to serialize and deserialize <see cref="ICodeSnippet"/> instances.
	/// </summary>
	public class CodeSnippetSerializer {

		// Fields
		private const string CodeSnippetXmlNamespace = "http://schemas.microsoft.com/VisualStudio/2005/CodeSnippet";

		/// <summary>
		/// Returns the trimmed value of the passed <see cref="XAttribute"/>.
		/// </summary>
		private static string GetStringValue(XAttribute attribute) {
			// Whitespace-only and empty values both become null. Callers can therefore treat null
			// as the single "not present" value, and the saver's IsNullOrEmpty checks skip such
			// values on the way back out.
			if (attribute != null) {
				string result = attribute.Value;
				if (result != null)
					result = result.Trim();
				if (!String.IsNullOrEmpty(result))
					return result;
			}
			return null;
		}

		/// <summary>
		/// Returns the trimmed value of the passed <see cref="XElement"/>.
		/// </summary>
		private static string GetStringValue(XElement element) {
			if (element != null) {
				string result = element.Value;
				if (result != null)
					result = result.Trim();
				if (!String.IsNullOrEmpty(result))
					return result;
			}
			return null;
		}

		/// <summary>
		/// Loads the <see cref="ICodeSnippet"/> instances from a serialized XML stream (Visual Studio-compatible code snippet format).
		/// </summary>
		/// <param name="stream">The <see cref="Stream"/> from which to read the serialized definition.</param>
		/// <returns>The loaded <see cref="ICodeSnippet"/> instances.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="stream"/> is <see langword="null"/>.</exception>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public IEnumerable<ICodeSnippet> LoadFromStream(Stream stream) {
			// Verify the parameters
			if (stream == null)
				throw new ArgumentNullException("stream");

			// XDocument.Load throws on malformed XML. In that case nothing is returned, not even
			// snippets parsed before the error.
			XElement root = XDocument.Load(stream).Root;
			var result = new List<ICodeSnippet>();
			// A document with a root but no CodeSnippet children in the snippet namespace gives an
			// empty list, not null.
			if (root != null) {
				// Loop through the CodeSnippet nodes
				foreach (var codeSnippetElement in root.Elements(XName.Get("CodeSnippet", CodeSnippetXmlNamespace))) {
					// Try to get the Header element
					var headerElement = codeSnippetElement.Element(XName.Get("Header", CodeSnippetXmlNamespace));
					// CodeSnippet elements without a Header are skipped silently. The result has
					// no error for them, only fewer entries.
					if (headerElement != null) {
						// Create the CodeSnippet
						CodeSnippet codeSnippet = new CodeSnippet();

						// Load the header
						codeSnippet.Author = CodeSnippetSerializer.GetStringValue(headerElement.Element(XName.Get("Author", CodeSnippetXmlNamespace)));
						codeSnippet.Description = CodeSnippetSerializer.GetStringValue(headerElement.Element(XName.Get("Description", CodeSnippetXmlNamespace)));
						codeSnippet.HelpUrl = CodeSnippetSerializer.GetStringValue(headerElement.Element(XName.Get("HelpUrl", CodeSnippetXmlNamespace)));
						codeSnippet.Shortcut = CodeSnippetSerializer.GetStringValue(headerElement.Element(XName.Get("Shortcut", CodeSnippetXmlNamespace)));
						codeSnippet.Title = CodeSnippetSerializer.GetStringValue(headerElement.Element(XName.Get("Title", CodeSnippetXmlNamespace)));

						// Load any keywords
						var keywordsElement = headerElement.Element(XName.Get("Keywords", CodeSnippetXmlNamespace));
						if (keywordsElement != null) {
							// Loop through the child keyword elements
							foreach (var keywordElement in keywordsElement.Elements()) {
								// Child elements are read regardless of their name, so anything
								// nested under Keywords counts as a keyword. Blank entries are
								// dropped.
								string keyword = CodeSnippetSerializer.GetStringValue(keywordElement);
								if (!String.IsNullOrEmpty(keyword))
									codeSnippet.Keywords.Add(keyword);
							}
						}

						// Load any snippet types
						var snippetTypesElement = headerElement.Element(XName.Get("SnippetTypes", CodeSnippetXmlNamespace));
						if (snippetTypesElement != null) {
							// Loop through the child SnippetType elements
							foreach (var snippetTypeElement in snippetTypesElement.Elements()) {
								string snippetTypeText = CodeSnippetSerializer.GetStringValue(snippetTypeElement);
								if (!String.IsNullOrEmpty(snippetTypeText)) {
									// Matching is case-insensitive. Unrecognised type names are
									// ignored, and repeated ones are harmless because the flags
									// are OR-ed together.
									switch (snippetTypeText.ToUpperInvariant()) {
										case "EXPANSION":
											codeSnippet.SnippetTypes |= CodeSnippetTypes.Expansion;
											break;
										case "REFACTORING":
											codeSnippet.SnippetTypes |= CodeSnippetTypes.Refactoring;
											break;
										case "SURROUNDSWITH":
											codeSnippet.SnippetTypes |= CodeSnippetTypes.SurroundsWith;
											break;
									}
								}
							}
						}

						// Load the "Snippet" node
						var snippetElement = codeSnippetElement.Element(XName.Get("Snippet", CodeSnippetXmlNamespace));
						if (snippetElement != null) {
							// Load the Code element, if it exists
							var codeElement = snippetElement.Element(XName.Get("Code", CodeSnippetXmlNamespace));
							// A snippet with no Code element is dropped entirely, along with its
							// header, declarations, imports and references, because result.Add
							// happens only inside this block.
							if (codeElement != null) {
								// Read the Delimiter and Language attributes
								codeSnippet.CodeDelimiter = CodeSnippetSerializer.GetStringValue(codeElement.Attribute(XName.Get("Delimiter")));
								// The code text read next is taken verbatim, untrimmed, unlike
								// every other value, so leading and trailing whitespace and line
								// breaks in the template survive.
								codeSnippet.CodeLanguage = CodeSnippetSerializer.GetStringValue(codeElement.Attribute(XName.Get("Language")));

								// Read the code text
								codeSnippet.CodeText = codeElement.Value;

								// If no Snippet types were loaded, check if the code has the $selected$ tag somewhere inside of it
								if ((codeSnippet.SnippetTypes == CodeSnippetTypes.None) && (!String.IsNullOrEmpty(codeSnippet.CodeText)) && (codeSnippet.CodeText.IndexOf(codeSnippet.GetSelectedTag(), StringComparison.OrdinalIgnoreCase) != -1))
									codeSnippet.SnippetTypes |= CodeSnippetTypes.SurroundsWith;

								// Read the Kind attribute
								string kind = CodeSnippetSerializer.GetStringValue(codeElement.Attribute(XName.Get("Kind")));
								if (!String.IsNullOrEmpty(kind)) {
									// An unknown Kind maps to Any, while a missing or blank Kind
									// leaves CodeKind at its default. The saver writes no Kind for
									// Any, so Any and "absent" read back the same way.
									switch (kind.ToUpperInvariant()) {
										case "METHOD BODY":
											codeSnippet.CodeKind = CodeSnippetKind.MemberBody;
											break;
										case "METHOD DECL":
											codeSnippet.CodeKind = CodeSnippetKind.MemberDeclaration;
											break;
										case "TYPE DECL":
											codeSnippet.CodeKind = CodeSnippetKind.TypeDeclaration;
											break;
										case "FILE":
											codeSnippet.CodeKind = CodeSnippetKind.File;
											break;
										default:
											codeSnippet.CodeKind = CodeSnippetKind.Any;
											break;
									}
								}

								// Load the Declarations node
								var declarationsElement = snippetElement.Element(XName.Get("Declarations", CodeSnippetXmlNamespace));
								if (declarationsElement != null) {
									// Loop through the child nodes
									foreach (var childNode in declarationsElement.Elements()) {
										// Determine what type of declaration to create
										CodeSnippetDeclarationBase declaration = null;
										// Only the local name is matched here, so Literal or
										// Object elements in any XML namespace are accepted. Every
										// other lookup in this loader requires the snippet
										// namespace.
										switch (childNode.Name.LocalName) {
											case "Literal":
												declaration = new CodeSnippetLiteralDeclaration();
												break;
											case "Object":
												declaration = new CodeSnippetObjectDeclaration() {
													Type = CodeSnippetSerializer.GetStringValue(childNode.Element(XName.Get("Type", CodeSnippetXmlNamespace))),
												};
												break;
										}

										// Did we create a valid declaration type?
										if (declaration != null) {
											// Load common declaration properties
											string isEditable = CodeSnippetSerializer.GetStringValue(childNode.Attribute(XName.Get("Editable")));
											// Any Editable value other than "false", in any
											// casing, makes the declaration editable. "no" or "0"
											// therefore count as editable, and an absent or blank
											// attribute leaves IsEditable untouched.
											if (!String.IsNullOrEmpty(isEditable))
												declaration.IsEditable = (isEditable.ToUpperInvariant() != "FALSE");
											declaration.DefaultText = CodeSnippetSerializer.GetStringValue(childNode.Element(XName.Get("Default", CodeSnippetXmlNamespace)));
											declaration.FunctionInvocation = CodeSnippetSerializer.GetStringValue(childNode.Element(XName.Get("Function", CodeSnippetXmlNamespace)));
											declaration.Id = CodeSnippetSerializer.GetStringValue(childNode.Element(XName.Get("ID", CodeSnippetXmlNamespace)));
											declaration.ToolTip = CodeSnippetSerializer.GetStringValue(childNode.Element(XName.Get("ToolTip", CodeSnippetXmlNamespace)));

											codeSnippet.Declarations.Add(declaration);
										}
									}
								}

								// Load the Imports node
								var importsElement = snippetElement.Element(XName.Get("Imports", CodeSnippetXmlNamespace));
								if (importsElement != null) {
									// Loop through the child "Import" elements
									foreach (var importElement in importsElement.Elements()) {
										// Blank imports are dropped here, matching the saver,
										// which never writes an empty namespace.
										string @namespace = CodeSnippetSerializer.GetStringValue(importElement);
										if (!String.IsNullOrEmpty(@namespace))
											codeSnippet.ImportedNamespaces.Add(@namespace);
									}
								}

								// Load the References node
								var referencesElement = snippetElement.Element(XName.Get("References", CodeSnippetXmlNamespace));
								// Every child becomes a reference, even when both Assembly and Url
								// are missing, so a reference with all-null fields can be loaded.
								if (referencesElement != null) {
									// Loop through the child "Reference" elements
									foreach (var referenceElement in referencesElement.Elements()) {
										// Load common declaration properties
										var reference = new CodeSnippetAssemblyReference();
										reference.Assembly = CodeSnippetSerializer.GetStringValue(referenceElement.Element(XName.Get("Assembly", CodeSnippetXmlNamespace)));
										reference.Url = CodeSnippetSerializer.GetStringValue(referenceElement.Element(XName.Get("Url", CodeSnippetXmlNamespace)));

										codeSnippet.References.Add(reference);
									}
								}

								// Add the snippet
								result.Add(codeSnippet);
							}
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Saves the <see cref="ICodeSnippet"/> instances into a serialized XML stream (Visual Studio-compatible code snippet format).
		/// </summary>
		/// <param name="stream">The <see cref="Stream"/> to which to write the definition.</param>
		/// <param name="codeSnippets">The <see cref="ICodeSnippet"/> instances to be serialized.</param>
		/// <exception cref="ArgumentNullException"><paramref name="stream"/> is <see langword="null"/>.</exception>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public void SaveToStream(Stream stream, params ICodeSnippet[] codeSnippets) {
			// Verify the parameters
			if (stream == null)
				throw new ArgumentNullException("stream");

			// Nothing to do?
			if ((codeSnippets == null) || (codeSnippets.Length == 0))
				return;

			// Create a writer
			var xmlWriterSettings = new XmlWriterSettings() {
				Indent = true,
				IndentChars = "\t",
			};
			var writer = XmlWriter.Create(stream, xmlWriterSettings);
			writer.WriteStartDocument();
			// The root and every child element share the one snippet namespace. The writer
			// declares it once, as the default namespace, on this element.
			writer.WriteStartElement("CodeSnippets", CodeSnippetXmlNamespace);
			foreach (var codeSnippet in codeSnippets) {
				// Skip null instances
				if (codeSnippet != null) {
					// Write the header element
					writer.WriteStartElement("CodeSnippet", CodeSnippetXmlNamespace);
					// Format is written without a namespace, the same way the loader reads its own
					// attributes.
					writer.WriteAttributeString("Format", "1.0.0");
					writer.WriteStartElement("Header", CodeSnippetXmlNamespace);

					// Write title information
					if (!String.IsNullOrEmpty(codeSnippet.Title))
						writer.WriteElementString("Title", CodeSnippetXmlNamespace, codeSnippet.Title);
					if (!String.IsNullOrEmpty(codeSnippet.Shortcut))
						writer.WriteElementString("Shortcut", CodeSnippetXmlNamespace, codeSnippet.Shortcut);
					if (!String.IsNullOrEmpty(codeSnippet.Description))
						writer.WriteElementString("Description", CodeSnippetXmlNamespace, codeSnippet.Description);
					if (!String.IsNullOrEmpty(codeSnippet.Author))
						writer.WriteElementString("Author", CodeSnippetXmlNamespace, codeSnippet.Author);
					if (!String.IsNullOrEmpty(codeSnippet.HelpUrl))
						writer.WriteElementString("HelpUrl", CodeSnippetXmlNamespace, codeSnippet.HelpUrl);

					// Write SnippetTypes information
					writer.WriteStartElement("SnippetTypes", CodeSnippetXmlNamespace);
					if ((codeSnippet.SnippetTypes & CodeSnippetTypes.Expansion) == CodeSnippetTypes.Expansion)
						writer.WriteElementString("SnippetType", CodeSnippetXmlNamespace, "Expansion");
					if ((codeSnippet.SnippetTypes & CodeSnippetTypes.Refactoring) == CodeSnippetTypes.Refactoring)
						writer.WriteElementString("SnippetType", CodeSnippetXmlNamespace, "Refactoring");
					if ((codeSnippet.SnippetTypes & CodeSnippetTypes.SurroundsWith) == CodeSnippetTypes.SurroundsWith)
						writer.WriteElementString("SnippetType", CodeSnippetXmlNamespace, "SurroundsWith");
					writer.WriteEndElement();

					// Write Keywords information, if it exists
					if ((codeSnippet.Keywords != null) && (codeSnippet.Keywords.Any())) {
						writer.WriteStartElement("Keywords", CodeSnippetXmlNamespace);
						foreach (string keyword in codeSnippet.Keywords) {
							if (!String.IsNullOrEmpty(keyword))
								writer.WriteElementString("Keyword", CodeSnippetXmlNamespace, keyword);
						}
						writer.WriteEndElement();
					}

					// Close the header
					writer.WriteEndElement();

					// Write the opening "Snippet" tag
					writer.WriteStartElement("Snippet", CodeSnippetXmlNamespace);

					// Write "Declarations", if it exists
					if ((codeSnippet.Declarations != null) && (codeSnippet.Declarations.Any())) {
						writer.WriteStartElement("Declarations", CodeSnippetXmlNamespace);

						// Loop through the collection
						foreach (var declaration in codeSnippet.Declarations) {
							if (declaration != null) {
								// Any declaration that is not an object declaration is written as
								// a Literal. Other derived declaration types therefore reload as
								// literals.
								var objectDeclaration = declaration as CodeSnippetObjectDeclaration;
								if (objectDeclaration != null) {
									// Write out the element header
									writer.WriteStartElement("Object", CodeSnippetXmlNamespace);
								}
								else {
									// Attributes can only be added while the start tag is still
									// open, so Editable must be written before any child element
									// below.
									writer.WriteStartElement("Literal", CodeSnippetXmlNamespace);
								}

								// Attributes must precede child elements
								if (!declaration.IsEditable)
									writer.WriteAttributeString("Editable", declaration.IsEditable.ToString());

								// For object declarations, add the type
								if ((objectDeclaration != null) && (!String.IsNullOrEmpty(objectDeclaration.Type)))
									writer.WriteElementString("Type", CodeSnippetXmlNamespace, objectDeclaration.Type);

								// Write out the shared properties
								if (!String.IsNullOrEmpty(declaration.Id))
									writer.WriteElementString("ID", CodeSnippetXmlNamespace, declaration.Id);
								if (!String.IsNullOrEmpty(declaration.ToolTip))
									writer.WriteElementString("ToolTip", CodeSnippetXmlNamespace, declaration.ToolTip);
								if (!String.IsNullOrEmpty(declaration.DefaultText))
									writer.WriteElementString("Default", CodeSnippetXmlNamespace, declaration.DefaultText);
								if (!String.IsNullOrEmpty(declaration.FunctionInvocation))
									writer.WriteElementString("Function", CodeSnippetXmlNamespace, declaration.FunctionInvocation);

								// Close the declaration element
								writer.WriteEndElement();
							}
						}

						// Close the element
						writer.WriteEndElement();
					}

					// Write "Code", if it exists
					if (!String.IsNullOrEmpty(codeSnippet.CodeText)) {
						// Write the element start and attributes, if they exist
						writer.WriteStartElement("Code", CodeSnippetXmlNamespace);
						// Delimiter, Language and Kind are attributes and must all be written
						// before WriteCData closes the start tag.
						if (!String.IsNullOrEmpty(codeSnippet.CodeDelimiter))
							writer.WriteAttributeString("Delimiter", codeSnippet.CodeDelimiter);
						if (!String.IsNullOrEmpty(codeSnippet.CodeLanguage))
							writer.WriteAttributeString("Language", codeSnippet.CodeLanguage);
						// Kinds without a case here, such as Any, produce no Kind attribute. These
						// strings must stay in step with the upper-cased cases in LoadFromStream.
						switch (codeSnippet.CodeKind) {
							case CodeSnippetKind.MemberBody:
								writer.WriteAttributeString("Kind", "method body");
								break;
							case CodeSnippetKind.MemberDeclaration:
								writer.WriteAttributeString("Kind", "method decl");
								break;
							case CodeSnippetKind.TypeDeclaration:
								writer.WriteAttributeString("Kind", "type decl");
								break;
							case CodeSnippetKind.File:
								writer.WriteAttributeString("Kind", "file");
								break;
						}

						// Write out the code text
						writer.WriteCData(codeSnippet.CodeText);

						// Write the end element
						writer.WriteEndElement();
					}

					// Write "Imports", if it exists
					if ((codeSnippet.ImportedNamespaces != null) && (codeSnippet.ImportedNamespaces.Any())) {
						writer.WriteStartElement("Imports", CodeSnippetXmlNamespace);
						foreach (string @namespace in codeSnippet.ImportedNamespaces) {
							if (!String.IsNullOrEmpty(@namespace)) {
								// Each namespace is written as an Import element wrapping a
								// Namespace element. The loader reads the Import element's Value,
								// which joins the text of all descendants, so the namespace text
								// comes back without the loader ever looking up Namespace by name.
								writer.WriteStartElement("Import", CodeSnippetXmlNamespace);
								writer.WriteElementString("Namespace", CodeSnippetXmlNamespace, @namespace);
								writer.WriteEndElement();
							}
						}
						writer.WriteEndElement();
					}

					// Write "References", if it exists
					if ((codeSnippet.References != null) && (codeSnippet.References.Any())) {
						writer.WriteStartElement("References", CodeSnippetXmlNamespace);
						foreach (var reference in codeSnippet.References) {
							if (reference != null) {
								writer.WriteStartElement("Reference", CodeSnippetXmlNamespace);
								if (!String.IsNullOrEmpty(reference.Assembly))
									writer.WriteElementString("Assembly", CodeSnippetXmlNamespace, reference.Assembly);
								if (!String.IsNullOrEmpty(reference.Url))
									writer.WriteElementString("Url", CodeSnippetXmlNamespace, reference.Url);
								writer.WriteEndElement();
							}
						}
						writer.WriteEndElement();
					}

					// Write the closing "CodeSnippet" tags
					writer.WriteEndElement();
					writer.WriteEndElement();
				}
			}
			// This closes the CodeSnippets root opened before the loop.
			writer.WriteEndElement();
			writer.WriteEndDocument();

			// Flushing pushes buffered output into the stream. The stream is left open and
			// positioned after the document, for the caller to manage.
			writer.Flush();
		}
	}
}
