using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Lexing.Implementation;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Tagging.Implementation;

namespace QuaneniaSoftware.Text.Implementation {

	/// <summary>
	/// Reads a language definition (<c>.langdef</c>, the XML a language project writes for run-time use) into a working
	/// <see cref="SyntaxLanguage"/>, with its classification types, its dynamic lexer, a token tagger and its example text.
	/// </summary>
	public class SyntaxLanguageDefinitionSerializer {

		/// <summary>
		/// A dynamic lexer whose states are those of a definition; the first one is the default.
		/// </summary>
		private sealed class DefinitionDynamicLexer : DynamicLexer {

			public DefinitionDynamicLexer(string key) {
				this.KeyCore = key;
				this.LexicalStates.Clear();
			}

			public void SetDefaultLexicalState(DynamicLexicalState lexicalState) {
				this.DefaultLexicalStateCore = lexicalState;
			}

		}

		/// <summary>
		/// The example text of a definition.
		/// </summary>
		private sealed class ExampleTextProvider : IExampleTextProvider {

			public ExampleTextProvider(string exampleText) {
				this.ExampleText = exampleText;
			}

			public string ExampleText { get; private set; }

		}

		/// <summary>
		/// A token tagger that classifies each token through the classification types of the definition its lexer was read from.
		/// </summary>
		private sealed class DefinitionTokenTagger : TokenTagger {

			public DefinitionTokenTagger(ICodeDocument document) : base(document) {}

			/// <summary>
			/// Returns the classification type of a token id that a pattern group of a lexical state makes, or <c>null</c>.
			/// </summary>
			private static IClassificationType GetClassificationType(DynamicLexicalState lexicalState, DynamicLexicalPatternGroup group, int tokenId) {
				if ((group == null) || ((group.TokenId ?? lexicalState.DefaultTokenId) != tokenId))
					return null;
				return group.ClassificationType ?? lexicalState.DefaultClassificationType;
			}

			public override IClassificationType ClassifyToken(IToken token) {
				IMergableToken mergableToken = token as IMergableToken;
				DynamicLexicalState tokenLexicalState = (mergableToken != null) ? mergableToken.LexicalState as DynamicLexicalState : null;
				DynamicLexer lexer = (tokenLexicalState != null) ? tokenLexicalState.Lexer as DynamicLexer : null;
				if (lexer == null)
					return null;

				// A token id has the type of the first group that makes it with one (the group's own, else its state's
				// default), as the generated token taggers give it
				foreach (DynamicLexicalState lexicalState in lexer.LexicalStates) {
					IClassificationType classificationType = null;
					foreach (DynamicLexicalScope scope in lexicalState.LexicalScopes)
						classificationType = classificationType ?? GetClassificationType(lexicalState, scope.StartLexicalPatternGroup, token.Id) ?? GetClassificationType(lexicalState, scope.EndLexicalPatternGroup, token.Id);
					foreach (DynamicLexicalPatternGroup group in lexicalState.LexicalPatternGroups)
						classificationType = classificationType ?? GetClassificationType(lexicalState, group, token.Id);
					if ((classificationType == null) && (lexicalState.DefaultTokenId == token.Id))
						classificationType = lexicalState.DefaultClassificationType;
					if (classificationType != null)
						return classificationType;
				}
				return null;
			}

		}

		/// <summary>
		/// A transition from a lexical state into the lexer of a child language.
		/// </summary>
		private sealed class LexicalStateTransition : ILexicalStateTransition {

			public LexicalStateTransition(ILexicalState lexicalState, IMergableLexer transitionLexer) {
				this.LexicalState = lexicalState;
				this.TransitionLexer = transitionLexer;
			}

			public ILexicalState LexicalState { get; private set; }

			public IMergableLexer TransitionLexer { get; private set; }

		}

		private Dictionary<string, IClassificationType> classificationTypes;
		private Dictionary<string, int> tokenIds;

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		#region NON-PUBLIC PROCEDURES
		/////////////////////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Returns the value of an attribute, or <c>null</c>.
		/// </summary>
		private static string GetAttribute(XElement element, string name) {
			XAttribute attribute = element.Attribute(name);
			return ((attribute != null) && (attribute.Value.Length > 0)) ? attribute.Value : null;
		}

		/// <summary>
		/// Returns the children of the child element of an element.
		/// </summary>
		private static IEnumerable<XElement> GetItems(XElement element, string listName, string itemName) {
			XElement list = element.Element(listName);
			return (list != null) ? list.Elements(itemName) : new XElement[0];
		}

		/// <summary>
		/// Returns the classification type of a key, or <c>null</c>.
		/// </summary>
		private IClassificationType GetClassificationType(string key) {
			IClassificationType classificationType;
			return ((key != null) && this.classificationTypes.TryGetValue(key, out classificationType)) ? classificationType : null;
		}

		/// <summary>
		/// Returns the id of a token key, numbering the keys from 1 in the order they are first met.
		/// </summary>
		private int GetTokenId(string key) {
			int id;
			if (!this.tokenIds.TryGetValue(key, out id)) {
				id = this.tokenIds.Count + 1;
				this.tokenIds.Add(key, id);
			}
			return id;
		}

		/// <summary>
		/// Creates the lexer pattern group of a pattern group element.
		/// </summary>
		private DynamicLexicalPatternGroup CreatePatternGroup(XElement element, bool isCaseInsensitiveByDefault) {
			if (element == null)
				return null;

			DynamicLexicalPatternType type;
			if (!Enum.TryParse<DynamicLexicalPatternType>(GetAttribute(element, "Type") ?? "Explicit", true, out type))
				throw new InvalidDataException(String.Format("The pattern group type '{0}' is not known.", GetAttribute(element, "Type")));

			List<string> patterns = new List<string>();
			foreach (XElement patternElement in element.Elements("Pattern")) {
				string pattern = GetAttribute(patternElement, "Value");
				if (pattern != null)
					patterns.Add(pattern);
			}

			string caseSensitivity = GetAttribute(element, "CaseSensitivity");
			bool isCaseInsensitive = (caseSensitivity != null) ? String.Equals(caseSensitivity, "Insensitive", StringComparison.OrdinalIgnoreCase) : isCaseInsensitiveByDefault;
			if (isCaseInsensitive) {
				// The lexer matches case exactly, so the patterns carry the option themselves: literal texts become
				// escaped regular expressions, longest first so that they win over their prefixes
				if (type == DynamicLexicalPatternType.Explicit) {
					patterns.Sort((x, y) => y.Length.CompareTo(x.Length));
					for (int index = 0; index < patterns.Count; index++)
						patterns[index] = Regex.Escape(patterns[index]);
					type = DynamicLexicalPatternType.RegularExpression;
				}
				for (int index = 0; index < patterns.Count; index++)
					patterns[index] = "(?i:" + patterns[index] + ")";
			}

			string tokenKey = GetAttribute(element, "TokenKey");
			DynamicLexicalPatternGroup group = new DynamicLexicalPatternGroup(type, tokenKey, this.GetClassificationType(GetAttribute(element, "ClassificationTypeKey")));
			if (tokenKey != null)
				group.TokenId = this.GetTokenId(tokenKey);
			group.LookAheadPattern = GetAttribute(element, "LookAheadPattern");
			group.LookBehindPattern = GetAttribute(element, "LookBehindPattern");
			foreach (string pattern in patterns)
				group.Patterns.Add(new DynamicLexicalPattern(pattern));
			return group;
		}

		/// <summary>
		/// Returns the lexer of the child language a transition element refers to, or <c>null</c>.
		/// </summary>
		private static IMergableLexer LoadChildLexer(XElement transitionElement) {
			XElement childLanguage = (transitionElement != null) ? transitionElement.Element("ChildLanguage") : null;
			if (childLanguage == null)
				return null;

			Stream stream = null;
			string resourceName = GetAttribute(childLanguage, "ManifestResourceStreamName");
			string filePath = GetAttribute(childLanguage, "FilePath");
			if (resourceName != null) {
				string assemblyName = GetAttribute(childLanguage, "AssemblyName");
				Assembly assembly = (assemblyName != null) ? Assembly.Load(new AssemblyName(assemblyName)) : Assembly.GetEntryAssembly();
				stream = (assembly != null) ? assembly.GetManifestResourceStream(resourceName) : null;
				if (stream == null)
					throw new InvalidDataException(String.Format("The child language resource '{0}' was not found.", resourceName));
			}
			else if (filePath != null)
				stream = File.OpenRead(filePath);
			else
				return null;

			using (stream) {
				ISyntaxLanguage language = new SyntaxLanguageDefinitionSerializer().LoadFromStream(stream);
				return language.GetLexer() as IMergableLexer;
			}
		}

		/// <summary>
		/// Creates the dynamic lexer of a lexer element.
		/// </summary>
		private DynamicLexer CreateLexer(string key, XElement lexerElement) {
			DefinitionDynamicLexer lexer = new DefinitionDynamicLexer(key);

			foreach (XElement macroElement in GetItems(lexerElement, "LexicalMacros", "LexicalMacro"))
				lexer.LexicalMacros.Add(new DynamicLexicalMacro(GetAttribute(macroElement, "Key"), GetAttribute(macroElement, "Pattern") ?? String.Empty));

			// States first, so that child states can refer to any of them
			List<XElement> stateElements = new List<XElement>(GetItems(lexerElement, "LexicalStates", "LexicalState"));
			for (int index = 0; index < stateElements.Count; index++) {
				XElement stateElement = stateElements[index];
				DynamicLexicalState lexicalState = new DynamicLexicalState(index, GetAttribute(stateElement, "Key"));
				lexicalState.Lexer = lexer;
				lexicalState.DefaultTokenKey = GetAttribute(stateElement, "DefaultTokenKey");
				if (lexicalState.DefaultTokenKey != null)
					lexicalState.DefaultTokenId = this.GetTokenId(lexicalState.DefaultTokenKey);
				lexicalState.DefaultClassificationType = this.GetClassificationType(GetAttribute(stateElement, "DefaultClassificationTypeKey"));
				lexer.LexicalStates.Add(lexicalState);
			}
			if (lexer.LexicalStates.Count > 0)
				lexer.SetDefaultLexicalState(lexer.LexicalStates[0]);

			for (int index = 0; index < stateElements.Count; index++) {
				XElement stateElement = stateElements[index];
				DynamicLexicalState lexicalState = lexer.LexicalStates[index];
				bool isCaseInsensitive = String.Equals(GetAttribute(stateElement, "DefaultCaseSensitivity"), "Insensitive", StringComparison.OrdinalIgnoreCase);

				foreach (XElement childElement in GetItems(stateElement, "ChildLexicalStates", "ChildLexicalState")) {
					DynamicLexicalState childState = lexer.LexicalStates[GetAttribute(childElement, "Key") ?? String.Empty];
					if (childState == null)
						throw new InvalidDataException(String.Format("The child lexical state '{0}' of the lexical state '{1}' is not declared.", GetAttribute(childElement, "Key"), lexicalState.Key));
					lexicalState.ChildLexicalStates.Add(childState);
				}

				foreach (XElement scopeElement in GetItems(stateElement, "LexicalScopes", "LexicalScope")) {
					DynamicLexicalScope scope = new DynamicLexicalScope();
					scope.StartLexicalPatternGroup = this.CreatePatternGroup(scopeElement.Element("StartLexicalPatternGroup"), isCaseInsensitive);
					scope.EndLexicalPatternGroup = this.CreatePatternGroup(scopeElement.Element("EndLexicalPatternGroup"), isCaseInsensitive);
					lexicalState.LexicalScopes.Add(scope);
				}

				foreach (XElement groupElement in GetItems(stateElement, "LexicalPatternGroups", "LexicalPatternGroup"))
					lexicalState.LexicalPatternGroups.Add(this.CreatePatternGroup(groupElement, isCaseInsensitive));

				IMergableLexer childLexer = LoadChildLexer(stateElement.Element("Transition"));
				if (childLexer != null)
					lexicalState.Transition = new LexicalStateTransition(lexicalState, childLexer);
			}

			return lexer;
		}

		#endregion

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		#region PUBLIC PROCEDURES
		/////////////////////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Reads a language definition.
		/// </summary>
		/// <param name="stream">The stream of the <c>.langdef</c> XML.</param>
		/// <returns>The <see cref="ISyntaxLanguage"/>, with an <see cref="ILexer"/> service and a token tagger provider (key <c>Token</c>) when the definition has a dynamic lexer,
		/// and an <see cref="IExampleTextProvider"/> service when it has example text.</returns>
		/// <exception cref="InvalidDataException">The XML is not a language definition.</exception>
		public ISyntaxLanguage LoadFromStream(Stream stream) {
			if (stream == null)
				throw new ArgumentNullException("stream");

			XDocument document;
			try {
				document = XDocument.Load(stream, LoadOptions.PreserveWhitespace);
			}
			catch (XmlException ex) {
				throw new InvalidDataException("The language definition is not valid XML: " + ex.Message, ex);
			}

			// A whole language project holds the same definition within it
			XElement root = document.Root;
			if ((root == null) || ((root.Name != "LanguageDefinition") && (root.Name != "LanguageProject")))
				throw new InvalidDataException("The XML is not a language definition: its root element is not 'LanguageDefinition'.");

			string key = GetAttribute(root, "LanguageKey");
			if (key == null)
				throw new InvalidDataException("The language definition has no language key.");

			this.classificationTypes = new Dictionary<string, IClassificationType>(StringComparer.Ordinal);
			this.tokenIds = new Dictionary<string, int>(StringComparer.Ordinal);
			foreach (XElement element in GetItems(root, "ClassificationTypes", "ClassificationType")) {
				string classificationTypeKey = GetAttribute(element, "Key");
				if ((classificationTypeKey != null) && (!this.classificationTypes.ContainsKey(classificationTypeKey)))
					this.classificationTypes.Add(classificationTypeKey, new ClassificationType(classificationTypeKey, GetAttribute(element, "Description") ?? classificationTypeKey));
			}

			SyntaxLanguage language = new SyntaxLanguage(key);

			XElement lexerElement = root.Element("DynamicLexer");
			if (lexerElement != null) {
				language.RegisterLexer(this.CreateLexer(key, lexerElement));
				language.RegisterService(new CodeDocumentTaggerProvider<DefinitionTokenTagger>(typeof(ITagger<ITokenTag>)));
			}

			XElement exampleText = root.Element("ExampleText");
			if (exampleText != null)
				language.RegisterService<IExampleTextProvider>(new ExampleTextProvider(exampleText.Value));

			return language;
		}

		#endregion

	}

}
