using System.Windows;
using QuaneniaSoftware.Text.LanguageSerialization;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Dialogs {
	/// <summary>
	/// A dialog that starts a new dynamic lexer.
	/// </summary>
	public partial class NewDynamicLexerWindow : Window {

		/// <summary>
		/// Initializes a new instance of the <see cref="NewDynamicLexerWindow"/> class.
		/// </summary>
		public NewDynamicLexerWindow() {
			this.InitializeComponent();
		}

		/// <summary>
		/// Gives a project a new dynamic lexer with the default lexical state entered.
		/// </summary>
		/// <param name="project">The <see cref="LanguageProject"/> that gets the lexer.</param>
		public void CreateLexer(LanguageProject project) {
			var lexer = new DynamicLexer();
			lexer.LexicalStates.Add(new DynamicLexicalState() { Key = this.defaultLexicalStateKeyTextBox.Text.Trim() });
			project.Lexer = lexer;
		}

		private void OnOkButtonClick(object sender, RoutedEventArgs e) {
			// A lexical state needs a key
			if (this.defaultLexicalStateKeyTextBox.Text.Trim().Length == 0) {
				this.defaultLexicalStateKeyTextBox.Focus();
				return;
			}
			this.DialogResult = true;
		}

	}
}
