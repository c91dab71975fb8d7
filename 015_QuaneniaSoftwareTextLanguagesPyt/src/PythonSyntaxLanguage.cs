using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation;

namespace QuaneniaSoftware.Text.Languages.Python {

	/// <summary>
	/// Represents the Python syntax language: lexer, highlighting, parser and the project that resolves names.
	/// </summary>
	public class PythonSyntaxLanguage : SyntaxLanguage {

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
		}

		/// <summary>
		/// Gets the Python version whose syntax the language follows.
		/// </summary>
		public PythonVersion Version { get; private set; }

	}

}
