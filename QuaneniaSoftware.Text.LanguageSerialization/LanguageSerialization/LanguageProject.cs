namespace QuaneniaSoftware.Text.LanguageSerialization {

	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using QuaneniaSoftware.Text.LanguageSerialization.Implementation;
	using QuaneniaSoftware.Text.Utility.Collections;

	/// <summary>
	/// Represents a language project: the definition of a language (classification types, lexer, AST nodes, example text)
	/// and the settings of the code generated from it.
	/// </summary>
	public class LanguageProject {

		private ObservableCollection<ValidationError> validationErrors = new ObservableCollection<ValidationError>();

		/// <summary>
		/// Initializes a new instance of the <see cref="LanguageProject"/> class.
		/// </summary>
		public LanguageProject() {
			this.AstNodes = new BindableKeyedObservableCollection<AstNode>();
			this.ClassificationTypes = new BindableKeyedObservableCollection<ClassificationType>();
			this.ValidationErrors = new ReadOnlyObservableCollection<ValidationError>(this.validationErrors);
		}

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		#region PUBLIC PROCEDURES
		/////////////////////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Gets the AST nodes, for each of which a class is generated.
		/// </summary>
		/// <value>The list of <see cref="AstNode"/> objects.</value>
		public BindableKeyedObservableCollection<AstNode> AstNodes { get; private set; }

		/// <summary>
		/// Gets the classification types.
		/// </summary>
		/// <value>The list of <see cref="ClassificationType"/> objects.</value>
		public BindableKeyedObservableCollection<ClassificationType> ClassificationTypes { get; private set; }

		/// <summary>
		/// Gets or sets the example text of the language.
		/// </summary>
		/// <value>The example text.</value>
		public string ExampleText { get; set; }

		/// <summary>
		/// Gets or sets the path of the file the project was loaded from or saved to.
		/// </summary>
		/// <value>The file name.</value>
		public string Filename { get; set; }

		/// <summary>
		/// Gets or sets the description of the language.
		/// </summary>
		/// <value>The description.</value>
		public string LanguageDescription { get; set; }

		/// <summary>
		/// Gets or sets the key of the language, which starts the names of the generated classes.
		/// </summary>
		/// <value>The key.</value>
		public string LanguageKey { get; set; }

		/// <summary>
		/// Gets or sets the lexer.
		/// </summary>
		/// <value>The <see cref="ILexer"/>, or <c>null</c> for none.</value>
		public ILexer Lexer { get; set; }

		/// <summary>
		/// Gets or sets the LL parser settings.
		/// </summary>
		/// <value>The <see cref="LanguageSerialization.LLParser"/>, or <c>null</c> for none.</value>
		public LLParser LLParser { get; set; }

		/// <summary>
		/// Gets or sets whether code generation outputs a language definition (<c>.langdef</c>) instead of the language's classes.
		/// </summary>
		/// <value><c>true</c> to output a language definition.</value>
		public bool OutputLanguageDefinition { get; set; }

		/// <summary>
		/// Gets or sets the key of the language code is generated in: <c>CSharp</c> or <c>VB</c>; empty for C#.
		/// </summary>
		/// <value>The output language key.</value>
		public string OutputLanguageKey { get; set; }

		/// <summary>
		/// Gets or sets the namespace of the generated classes.
		/// </summary>
		/// <value>The namespace name.</value>
		public string OutputNamespaceName { get; set; }

		/// <summary>
		/// Gets or sets the folder the generated files are written to.
		/// </summary>
		/// <value>The output path.</value>
		public string OutputPath { get; set; }

		/// <summary>
		/// Checks the project and fills <see cref="ValidationErrors"/> with the faults found.
		/// </summary>
		/// <returns><c>true</c> if no fault of <see cref="QuaneniaSoftware.Text.Parsing.ParseErrorLevel.Error"/> level was found.</returns>
		public bool Validate() {
			// The list is refilled in place, so that an error list bound to it follows each build
			this.validationErrors.Clear();
			foreach (ValidationError error in LanguageProjectValidator.Validate(this))
				this.validationErrors.Add(error);
			foreach (ValidationError error in this.validationErrors) {
				if (error.Level == QuaneniaSoftware.Text.Parsing.ParseErrorLevel.Error)
					return false;
			}
			return true;
		}

		/// <summary>
		/// Gets the faults found by the last <see cref="Validate"/>, in a list that reports its changes.
		/// </summary>
		/// <value>The list of <see cref="ValidationError"/> objects.</value>
		public IList<ValidationError> ValidationErrors { get; private set; }

		#endregion

	}

}
