using System;
using QuaneniaSoftware.Text.Analysis.Implementation;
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
		public VBSyntaxLanguage() : this(new DotNetKeyClassificationTypeProvider()) {}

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

	}

}
