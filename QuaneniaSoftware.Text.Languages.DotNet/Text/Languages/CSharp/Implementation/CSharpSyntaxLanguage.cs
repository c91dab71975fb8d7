using System;
using QuaneniaSoftware.Text.Analysis.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;

namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation {

	/// <summary>
	/// Represents the C# syntax language: its lexer, token tagger, parser, line commenter and example text.
	/// </summary>
	/// <remarks>
	/// The editor's services (parse error tags, outlining, indenting, formatting, IntelliPrompt) are registered on top by the editor add-on (its DotNetSyntaxLanguageExtensions.RegisterEditorServices).
	/// </remarks>
	public class CSharpSyntaxLanguage : DotNetSyntaxLanguageBase {

		/// <summary>
		/// Initializes a new instance of the <see cref="CSharpSyntaxLanguage"/> class whose tokens are classified with the
		/// classification types of the keys the editor registers highlighting styles for.
		/// </summary>
		public CSharpSyntaxLanguage() : this(new DotNetKeyClassificationTypeProvider()) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="CSharpSyntaxLanguage"/> class.
		/// </summary>
		/// <param name="classificationTypeProvider">The <see cref="IDotNetClassificationTypeProvider"/> that provides the classification types of the tokens.</param>
		public CSharpSyntaxLanguage(IDotNetClassificationTypeProvider classificationTypeProvider) : base("C#") {
			if (classificationTypeProvider == null)
				throw new ArgumentNullException("classificationTypeProvider");

			// Lexer and highlighting
			this.RegisterLexer(new CSharpLexer());
			this.RegisterService(new CSharpTokenTaggerProvider(classificationTypeProvider));

			// Line commenter and example text
			this.RegisterService<ILineCommenter>(new LineBasedLineCommenter() { StartDelimiter = "//" });
			this.RegisterService<IExampleTextProvider>(new CSharpExampleTextProvider());

			// Parser
			this.RegisterParser(new CSharpParser());
		}

	}

}
