using System.CodeDom.Compiler;
using System.Windows.Media;
using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.Tools.LanguageDesigner {
	/// <summary>
	/// A language that generated code can be written in.
	/// </summary>
	public interface IOutputLanguage {

		/// <summary>
		/// Gets the CodeDom provider that writes the code, or <c>null</c> when the output is not code (a language definition).
		/// </summary>
		CodeDomProvider CodeDomProvider { get; }

		/// <summary>
		/// Gets the description shown to the user.
		/// </summary>
		string Description { get; }

		/// <summary>
		/// Gets the extension of the generated files, dot included.
		/// </summary>
		string FileExtension { get; }

		/// <summary>
		/// Gets the small image of the language.
		/// </summary>
		ImageSource ImageSourceSmall { get; }

		/// <summary>
		/// Gets the key stored in <c>LanguageProject.OutputLanguageKey</c>.
		/// </summary>
		string Key { get; }

		/// <summary>
		/// Gets the syntax language that shows the generated code in an editor.
		/// </summary>
		ISyntaxLanguage SyntaxLanguage { get; }

	}
}
