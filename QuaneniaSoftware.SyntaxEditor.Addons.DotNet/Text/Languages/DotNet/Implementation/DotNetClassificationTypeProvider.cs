using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.Implementation;
using Windows.UI;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.Text.Languages.DotNet.Implementation {
	/// <summary>
	/// Provides default classification types for the .NET language.
	/// </summary>
	public class DotNetClassificationTypeProvider : IDotNetClassificationTypeProvider {

		/// <summary>
		/// Never null after construction; a null argument falls back to the ambient registry.
		/// </summary>
		private IHighlightingStyleRegistry registryValue;

		private IClassificationType commentValue;
		private IClassificationType cSharpVerbatimStringValue;
		private IClassificationType identifierValue;
		private IClassificationType keywordValue;
		private IClassificationType numberValue;
		private IClassificationType operatorValue;
		private IClassificationType preprocessorKeywordValue;
		private IClassificationType stringValue;
		private IClassificationType vBXmlLiteralValue;
		private IClassificationType xmlDocumentationCommentValue;
		private IClassificationType xmlDocumentationTagValue;

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for "Comment" syntax regions.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/> for "Comment" syntax regions.</value>
		public IClassificationType Comment {
			get {
				// Each getter caches on first use; an already registered type with this key is
				// reused, so existing styles are not overwritten.
				if (commentValue == null) {
					// Named "Comment"
					string key = "Comment";
					commentValue = this.registryValue.GetClassificationType(key);
					if (commentValue == null) {
						// Registered only when the registry lacks the key, so a host can predefine
						// the style before first access.
						commentValue = new ClassificationType(key, "Comment");
						// Opaque green foreground; the remaining style slots stay null so other
						// settings are inherited.
						this.registryValue.Register(commentValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 0x00, 0x80, 0x00))));
					}
				}
				return commentValue;
			}
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for "CSharpVerbatimString" syntax regions.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/> for "CSharpVerbatimString" syntax regions.</value>
		public IClassificationType CSharpVerbatimString {
			get {
				if (cSharpVerbatimStringValue == null) {
					// Named "CSharpVerbatimString"
					string key = "CSharpVerbatimString";
					cSharpVerbatimStringValue = this.registryValue.GetClassificationType(key);
					if (cSharpVerbatimStringValue == null) {
						// Shares the dark red foreground of String, so verbatim and regular
						// strings look alike by default.
						cSharpVerbatimStringValue = new ClassificationType(key, "String (C# @ Verbatim)");
						this.registryValue.Register(cSharpVerbatimStringValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 0x80, 0x00, 0x00))));
					}
				}
				return cSharpVerbatimStringValue;
			}
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for "Identifier" syntax regions.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/> for "Identifier" syntax regions.</value>
		public IClassificationType Identifier {
			get {
				if (identifierValue == null) {
					// Named "Identifier"
					string key = "Identifier";
					identifierValue = this.registryValue.GetClassificationType(key);
					if (identifierValue == null) {
						identifierValue = new ClassificationType(key, "Identifier");
						// A default style with no colour, so identifiers keep the editor's normal
						// text colour.
						this.registryValue.Register(identifierValue, new HighlightingStyle());
					}
				}
				return identifierValue;
			}
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for "Keyword" syntax regions.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/> for "Keyword" syntax regions.</value>
		public IClassificationType Keyword {
			get {
				if (keywordValue == null) {
					// Named "Keyword"
					string key = "Keyword";
					keywordValue = this.registryValue.GetClassificationType(key);
					if (keywordValue == null) {
						keywordValue = new ClassificationType(key, "Keyword");
						// Same blue as PreprocessorKeyword.
						this.registryValue.Register(keywordValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 0x00, 0x00, 0xFF))));
					}
				}
				return keywordValue;
			}
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for "Number" syntax regions.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/> for "Number" syntax regions.</value>
		public IClassificationType Number {
			get {
				if (numberValue == null) {
					// Named "Number"
					string key = "Number";
					numberValue = this.registryValue.GetClassificationType(key);
					if (numberValue == null) {
						numberValue = new ClassificationType(key, "Number");
						// Numbers, like operators and identifiers, get an empty default style.
						this.registryValue.Register(numberValue, new HighlightingStyle());
					}
				}
				return numberValue;
			}
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for "Operator" syntax regions.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/> for "Operator" syntax regions.</value>
		public IClassificationType Operator {
			get {
				if (operatorValue == null) {
					// Named "Operator"
					string key = "Operator";
					operatorValue = this.registryValue.GetClassificationType(key);
					if (operatorValue == null) {
						operatorValue = new ClassificationType(key, "Operator");
						this.registryValue.Register(operatorValue, new HighlightingStyle());
					}
				}
				return operatorValue;
			}
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for "PreprocessorKeyword" syntax regions.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/> for "PreprocessorKeyword" syntax regions.</value>
		public IClassificationType PreprocessorKeyword {
			get {
				if (preprocessorKeywordValue == null) {
					// Named "PreprocessorKeyword"
					string key = "PreprocessorKeyword";
					preprocessorKeywordValue = this.registryValue.GetClassificationType(key);
					if (preprocessorKeywordValue == null) {
						preprocessorKeywordValue = new ClassificationType(key, "Preprocessor Keyword");
						this.registryValue.Register(preprocessorKeywordValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 0x00, 0x00, 0xFF))));
					}
				}
				return preprocessorKeywordValue;
			}
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for "String" syntax regions.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/> for "String" syntax regions.</value>
		public IClassificationType String {
			get {
				if (stringValue == null) {
					// Named "String"
					string key = "String";
					stringValue = this.registryValue.GetClassificationType(key);
					if (stringValue == null) {
						stringValue = new ClassificationType(key, "String");
						// Dark red foreground, the same as CSharpVerbatimString.
						this.registryValue.Register(stringValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 0x80, 0x00, 0x00))));
					}
				}
				return stringValue;
			}
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for "VBXmlLiteral" syntax regions.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/> for "VBXmlLiteral" syntax regions.</value>
		public IClassificationType VBXmlLiteral {
			get {
				if (vBXmlLiteralValue == null) {
					// Named "VBXmlLiteral"
					string key = "VBXmlLiteral";
					vBXmlLiteralValue = this.registryValue.GetClassificationType(key);
					if (vBXmlLiteralValue == null) {
						vBXmlLiteralValue = new ClassificationType(key, "VB XML Literal");
						// Grey, shared with XmlDocumentationTag.
						this.registryValue.Register(vBXmlLiteralValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 0x80, 0x80, 0x80))));
					}
				}
				return vBXmlLiteralValue;
			}
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for "XmlDocumentationComment" syntax regions.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/> for "XmlDocumentationComment" syntax regions.</value>
		public IClassificationType XmlDocumentationComment {
			get {
				if (xmlDocumentationCommentValue == null) {
					// Named "XmlDocumentationComment"
					string key = "XmlDocumentationComment";
					xmlDocumentationCommentValue = this.registryValue.GetClassificationType(key);
					if (xmlDocumentationCommentValue == null) {
						xmlDocumentationCommentValue = new ClassificationType(key, "XML Doc Comment");
						// Green like Comment, so doc comments match ordinary comments unless
						// restyled.
						this.registryValue.Register(xmlDocumentationCommentValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 0x00, 0x80, 0x00))));
					}
				}
				return xmlDocumentationCommentValue;
			}
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for "XmlDocumentationTag" syntax regions.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/> for "XmlDocumentationTag" syntax regions.</value>
		public IClassificationType XmlDocumentationTag {
			get {
				if (xmlDocumentationTagValue == null) {
					// Named "XmlDocumentationTag"
					string key = "XmlDocumentationTag";
					xmlDocumentationTagValue = this.registryValue.GetClassificationType(key);
					if (xmlDocumentationTagValue == null) {
						xmlDocumentationTagValue = new ClassificationType(key, "XML Doc Tag");
						// Grey, so tags stand apart from the green doc-comment text.
						this.registryValue.Register(xmlDocumentationTagValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 0x80, 0x80, 0x80))));
					}
				}
				return xmlDocumentationTagValue;
			}
		}

		/// <summary>
		/// Gets the target <see cref="IHighlightingStyleRegistry"/>.
		/// </summary>
		/// <value>The target <see cref="IHighlightingStyleRegistry"/>.</value>
		public IHighlightingStyleRegistry Registry {
			get { return this.registryValue; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DotNetClassificationTypeProvider"/> class.
		/// </summary>
		public DotNetClassificationTypeProvider()
			: this(null) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DotNetClassificationTypeProvider"/> class.
		/// </summary>
		/// <param name="targetRegistry">The target <see cref="IHighlightingStyleRegistry"/>.</param>
		public DotNetClassificationTypeProvider(IHighlightingStyleRegistry targetRegistry) {
			// A null registry means the shared ambient registry, so styles registered through this
			// provider become global.
			this.registryValue = targetRegistry != null ? targetRegistry : AmbientHighlightingStyleRegistry.Instance;
		}

		/// <summary>
		/// Registers all classification types.
		/// </summary>
		/// <returns>An enumeration of the registered classification types.</returns>
		public IEnumerable<IClassificationType> RegisterAll() {
			// Reading each property forces its lookup or registration; the array keeps that fixed
			// order, and repeated calls return the cached instances rather than registering them
			// again.
			return new IClassificationType[] { 
				this.Comment,
				this.CSharpVerbatimString,
				this.Identifier,
				this.Keyword,
				this.Number,
				this.Operator,
				this.PreprocessorKeyword,
				this.String,
				this.VBXmlLiteral,
				this.XmlDocumentationComment,
				this.XmlDocumentationTag
			};
		}
	}
}
