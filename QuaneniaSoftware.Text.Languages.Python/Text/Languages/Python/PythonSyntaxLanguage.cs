using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Reflection;
using QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.Text.Languages.Python {

	/// <summary>
	/// Represents the Python syntax language: lexer, highlighting, parser and the project that resolves names.
	/// </summary>
	public class PythonSyntaxLanguage : SyntaxLanguage, ICodeDocumentLifecycleEventSink, ICodeDocumentPropertyChangeEventSink {

		internal static QuaneniaSoftware.Products.AssemblyLicenseType? licenseType = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="PythonSyntaxLanguage"/> class for Python 3.
		/// </summary>
		public PythonSyntaxLanguage() : this(PythonVersion.Version3) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="PythonSyntaxLanguage"/> class.
		/// </summary>
		/// <param name="version">The Python version whose syntax the language follows.</param>
		public PythonSyntaxLanguage(PythonVersion version) : base("Python") {
			// Validate the license
			if (!licenseType.HasValue)
				licenseType = Products.QuaneniaLicenseValidator.ValidateLicense(Products.SyntaxEditor.Addons.Python.AssemblyInfo.Instance, this.GetType());

			this.Version = version;

			// Initialize lexer
			this.RegisterLexer(new PythonLexer(version));

			// Initialize highlighting (the classification types are registered with their default styles)
			PythonClassificationTypeProvider classificationTypeProvider = new PythonClassificationTypeProvider();
			classificationTypeProvider.RegisterAll();
			this.RegisterService(new PythonTokenTaggerProvider(classificationTypeProvider));

			// Initialize parser
			this.RegisterParser(new PythonParser(version));

			// Initialize the project that holds the search paths and resolves names
			this.RegisterProject(new Project(version));

			// Keep each document's module among the project's active modules, under the file name the resolver looks it up by
			this.RegisterService<ICodeDocumentLifecycleEventSink>(this);
			this.RegisterService<ICodeDocumentPropertyChangeEventSink>(this);
		}

		void ICodeDocumentLifecycleEventSink.NotifyDocumentAttached(ICodeDocument document) {}

		void ICodeDocumentLifecycleEventSink.NotifyDocumentDetached(ICodeDocument document) {
			this.SetActiveModule(document.FileName, null);
		}

		void ICodeDocumentPropertyChangeEventSink.NotifyFileNameChanged(ICodeDocument document, StringPropertyChangedEventArgs e) {
			this.SetActiveModule(e.OldValue, null);
			this.SetActiveModule(e.NewValue, document.ParseData);
		}

		void ICodeDocumentPropertyChangeEventSink.NotifyParseDataChanged(ICodeDocument document, ParseDataPropertyChangedEventArgs e) {
			this.SetActiveModule(document.FileName, e.NewValue);
		}

		/// <summary>
		/// Puts the module of the parse data's compilation unit among the project's active modules under the file name,
		/// in place of the one there; removes the one there when the parse data holds no module.
		/// </summary>
		private void SetActiveModule(string fileName, IParseData parseData) {
			IProject project = this.GetProject();
			if ((project == null) || (string.IsNullOrEmpty(fileName)))
				return;

			IPythonParseData pythonParseData = parseData as IPythonParseData;
			CompilationUnit compilationUnit = (pythonParseData != null ? pythonParseData.Ast as CompilationUnit : null);
			if ((compilationUnit == null) || (project.ActiveModules.Add(fileName, compilationUnit) == null)) {
				int index = project.ActiveModules.IndexOf(fileName);
				if (index != -1)
					project.ActiveModules.RemoveAt(index);
			}
		}

		/// <summary>
		/// Gets the Python version whose syntax the language follows.
		/// </summary>
		public PythonVersion Version { get; private set; }

	}

}
