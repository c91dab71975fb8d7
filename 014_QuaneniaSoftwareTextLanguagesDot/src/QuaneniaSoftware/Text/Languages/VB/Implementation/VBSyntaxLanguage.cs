using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Analysis.Implementation;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;

namespace QuaneniaSoftware.Text.Languages.VB.Implementation {

	/// <summary>
	/// Represents the VB syntax language: its lexer, token tagger, parser, line commenter and example text.
	/// </summary>
	/// <remarks>
	/// The editor's services (parse error tags, outlining, indenting, formatting, case correction, IntelliPrompt) are
	/// registered on top by the editor add-on (its DotNetSyntaxLanguageExtensions.RegisterEditorServices).
	/// </remarks>
	public class VBSyntaxLanguage : DotNetSyntaxLanguageBase {

		/// <summary>
		/// Initializes a new instance of the <see cref="VBSyntaxLanguage"/> class whose tokens are classified with the
		/// classification types of the keys the editor registers highlighting styles for.
		/// </summary>
		public VBSyntaxLanguage() : this(new ClassificationTypeProvider()) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="VBSyntaxLanguage"/> class.
		/// </summary>
		/// <param name="classificationTypeProvider">The <see cref="IDotNetClassificationTypeProvider"/> that provides the classification types of the tokens.</param>
		public VBSyntaxLanguage(IDotNetClassificationTypeProvider classificationTypeProvider) : base("VB") {
			if (classificationTypeProvider == null)
				throw new ArgumentNullException("classificationTypeProvider");

			// Lexer and highlighting
			this.RegisterLexer(new VBLexer());
			this.RegisterService(new VBTokenTaggerProvider(classificationTypeProvider));

			// Line commenter and example text
			this.RegisterService<ILineCommenter>(new LineBasedLineCommenter() { StartDelimiter = "'" });
			this.RegisterService<IExampleTextProvider>(new VBExampleTextProvider());

			// Parser
			this.RegisterParser(new VBParser());
		}

		/// <summary>
		/// Provides classification types by key only; the host registers their highlighting styles.
		/// </summary>
		private class ClassificationTypeProvider : IDotNetClassificationTypeProvider {

			private static readonly IClassificationType comment = new ClassificationType("Comment", "Comment");
			private static readonly IClassificationType cSharpVerbatimString = new ClassificationType("CSharpVerbatimString", "String (C# @ Verbatim)");
			private static readonly IClassificationType identifier = new ClassificationType("Identifier", "Identifier");
			private static readonly IClassificationType keyword = new ClassificationType("Keyword", "Keyword");
			private static readonly IClassificationType number = new ClassificationType("Number", "Number");
			private static readonly IClassificationType @operator = new ClassificationType("Operator", "Operator");
			private static readonly IClassificationType preprocessorKeyword = new ClassificationType("PreprocessorKeyword", "Preprocessor Keyword");
			private static readonly IClassificationType @string = new ClassificationType("String", "String");
			private static readonly IClassificationType vbXmlLiteral = new ClassificationType("VBXmlLiteral", "VB XML Literal");
			private static readonly IClassificationType xmlDocumentationComment = new ClassificationType("XmlDocumentationComment", "XML Doc Comment");
			private static readonly IClassificationType xmlDocumentationTag = new ClassificationType("XmlDocumentationTag", "XML Doc Tag");

			public IClassificationType Comment { get { return comment; } }
			public IClassificationType CSharpVerbatimString { get { return cSharpVerbatimString; } }
			public IClassificationType Identifier { get { return identifier; } }
			public IClassificationType Keyword { get { return keyword; } }
			public IClassificationType Number { get { return number; } }
			public IClassificationType Operator { get { return @operator; } }
			public IClassificationType PreprocessorKeyword { get { return preprocessorKeyword; } }
			public IClassificationType String { get { return @string; } }
			public IClassificationType VBXmlLiteral { get { return vbXmlLiteral; } }
			public IClassificationType XmlDocumentationComment { get { return xmlDocumentationComment; } }
			public IClassificationType XmlDocumentationTag { get { return xmlDocumentationTag; } }

			public IEnumerable<IClassificationType> RegisterAll() {
				return new IClassificationType[] { comment, cSharpVerbatimString, identifier, keyword, number, @operator, preprocessorKeyword, @string, vbXmlLiteral, xmlDocumentationComment, xmlDocumentationTag };
			}
		}

	}

}
