namespace QuaneniaSoftware.Text.LanguageSerialization.Implementation {

	using System;
	using System.IO;
	using System.Xml;
	using System.Xml.Linq;
	using QuaneniaSoftware.Text.Utility;
	using DynamicLexicalPatternType = QuaneniaSoftware.Text.Lexing.Implementation.DynamicLexicalPatternType;

	/// <summary>
	/// Reads the older one-file XML form of a language definition into a <see cref="LanguageProject"/>.
	/// </summary>
	/// <remarks>
	/// The older form names its highlighting styles, macros and states directly, and writes keyword lists as text:
	/// <code>
	/// &lt;Language Key="Calc" Description="Calculator"&gt;
	/// 	&lt;Styles&gt;&lt;Style Key="Keyword" Foreground="#0000FF" Bold="true" /&gt;&lt;/Styles&gt;
	/// 	&lt;Macros&gt;&lt;Macro Key="Digit" Pattern="[0-9]" /&gt;&lt;/Macros&gt;
	/// 	&lt;States&gt;
	/// 		&lt;State Key="Default" TokenKey="Text" Style="..." IgnoreCase="false"&gt;
	/// 			&lt;Children&gt;Comment&lt;/Children&gt;
	/// 			&lt;Keywords TokenKey="Keyword" Style="Keyword"&gt;if else&lt;/Keywords&gt;
	/// 			&lt;Regex TokenKey="Number" Style="Number" Pattern="{Digit}+" /&gt;
	/// 		&lt;/State&gt;
	/// 		&lt;State Key="Comment" TokenKey="CommentText" Style="Comment"&gt;
	/// 			&lt;Enter TokenKey="CommentStart" Pattern="/\*" /&gt;
	/// 			&lt;Exit TokenKey="CommentEnd" Pattern="\*/" /&gt;
	/// 		&lt;/State&gt;
	/// 	&lt;/States&gt;
	/// 	&lt;Example&gt;...&lt;/Example&gt;
	/// &lt;/Language&gt;
	/// </code>
	/// Styles become classification types, a state's <c>Enter</c>/<c>Exit</c> patterns its lexical scope,
	/// <c>Keywords</c> an explicit pattern group and <c>Regex</c> a regular-expression pattern group.
	/// </remarks>
	internal static class LanguageDefinitionImporter {

		/// <summary>
		/// Returns the value of an attribute, or <c>null</c>.
		/// </summary>
		private static string GetAttribute(XElement element, string name) {
			XAttribute attribute = element.Attribute(name);
			return (attribute != null) ? attribute.Value : null;
		}

		/// <summary>
		/// Returns the value of a <see cref="bool"/> attribute, or <c>null</c>.
		/// </summary>
		private static bool? GetBooleanAttribute(XElement element, string name) {
			string value = GetAttribute(element, name);
			return (value != null) ? XmlConvert.ToBoolean(value.ToLowerInvariant()) : null;
		}

		/// <summary>
		/// Returns a regular-expression pattern group of one pattern, or <c>null</c> for no element.
		/// </summary>
		private static DynamicLexicalPatternGroup CreateRegexGroup(XElement element) {
			if (element == null)
				return null;

			DynamicLexicalPatternGroup group = new DynamicLexicalPatternGroup() {
				Type = DynamicLexicalPatternType.RegularExpression,
				TokenKey = GetAttribute(element, "TokenKey"),
				ClassificationTypeKey = GetAttribute(element, "Style"),
			};
			string pattern = GetAttribute(element, "Pattern");
			if (!String.IsNullOrEmpty(pattern))
				group.Patterns.Add(pattern);
			return group;
		}

		/// <summary>
		/// Reads a definition.
		/// </summary>
		/// <param name="document">The XML of the definition.</param>
		/// <returns>The <see cref="LanguageProject"/>.</returns>
		public static LanguageProject Import(XDocument document) {
			if (document == null)
				throw new ArgumentNullException("document");

			XElement root = document.Root;
			if ((root == null) || (root.Name != "Language"))
				throw new InvalidDataException("The XML is not a language definition: its root element is not 'Language'.");

			LanguageProject project = new LanguageProject() {
				LanguageKey = GetAttribute(root, "Key"),
				LanguageDescription = GetAttribute(root, "Description"),
			};
			XElement example = root.Element("Example");
			if (example != null)
				project.ExampleText = example.Value;

			// Styles
			XElement styles = root.Element("Styles");
			if (styles != null) {
				foreach (XElement style in styles.Elements("Style")) {
					string key = GetAttribute(style, "Key");
					project.ClassificationTypes.Add(new ClassificationType() {
						Key = key,
						Description = GetAttribute(style, "Description") ?? StringHelper.CreateDescription(key),
						DefaultStyle = new HighlightingStyle() {
							Foreground = GetAttribute(style, "Foreground"),
							Background = GetAttribute(style, "Background"),
							IsBold = GetBooleanAttribute(style, "Bold") ?? false,
							IsItalic = GetBooleanAttribute(style, "Italic") ?? false,
						},
					});
				}
			}

			// Lexer
			XElement states = root.Element("States");
			if (states != null) {
				DynamicLexer lexer = new DynamicLexer();
				XElement macros = root.Element("Macros");
				if (macros != null) {
					foreach (XElement macro in macros.Elements("Macro"))
						lexer.LexicalMacros.Add(new DynamicLexicalMacro() { Key = GetAttribute(macro, "Key"), Pattern = GetAttribute(macro, "Pattern") });
				}

				foreach (XElement stateElement in states.Elements("State")) {
					DynamicLexicalState state = new DynamicLexicalState() {
						Key = GetAttribute(stateElement, "Key"),
						DefaultTokenKey = GetAttribute(stateElement, "TokenKey"),
						DefaultClassificationTypeKey = GetAttribute(stateElement, "Style"),
						DefaultCaseSensitivity = (GetBooleanAttribute(stateElement, "IgnoreCase") ?? false) ? CaseSensitivity.Insensitive : CaseSensitivity.Sensitive,
					};

					XElement enter = stateElement.Element("Enter");
					if (enter != null)
						state.LexicalScopes.Add(new DynamicLexicalScope() { StartLexicalPatternGroup = CreateRegexGroup(enter), EndLexicalPatternGroup = CreateRegexGroup(stateElement.Element("Exit")) });

					XElement children = stateElement.Element("Children");
					if (children != null) {
						foreach (string key in children.Value.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
							state.ChildLexicalStates.Add(new DynamicLexicalStateRef() { Key = key });
					}

					foreach (XElement element in stateElement.Elements()) {
						DynamicLexicalPatternGroup group = null;
						if (element.Name == "Keywords") {
							group = new DynamicLexicalPatternGroup() { Type = DynamicLexicalPatternType.Explicit, TokenKey = GetAttribute(element, "TokenKey"), ClassificationTypeKey = GetAttribute(element, "Style") };
							foreach (string keyword in element.Value.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
								group.Patterns.Add(keyword);
						}
						else if (element.Name == "Regex")
							group = CreateRegexGroup(element);
						else
							continue;

						bool? ignoreCase = GetBooleanAttribute(element, "IgnoreCase");
						if (ignoreCase.HasValue)
							group.CaseSensitivity = ignoreCase.Value ? CaseSensitivity.Insensitive : CaseSensitivity.Sensitive;
						state.LexicalPatternGroups.Add(group);
					}

					lexer.LexicalStates.Add(state);
				}
				project.Lexer = lexer;
			}

			return project;
		}

	}

}
