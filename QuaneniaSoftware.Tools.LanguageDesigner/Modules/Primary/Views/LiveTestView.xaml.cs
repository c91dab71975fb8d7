namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views {
	using QuaneniaSoftware.Windows.Controls.Docking;
	using QuaneniaSoftware.Windows.Controls.SyntaxEditor;
	using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels;
	using QuaneniaSoftware.Text;
	using Unity;
	using QuaneniaSoftware.Text.LanguageSerialization;

	/// <summary>
	/// Interaction logic for LiveTestView.xaml
	/// </summary>
	public partial class LiveTestView : ActiveAwareDocumentWindowBase {

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="dockSite">The <see cref="DockSite"/> instance to which this view belongs.</param>
		public LiveTestView(DockSite dockSite) : base(dockSite) {
			InitializeComponent();
		}
		
		/// <summary>
		/// Occurs when the view selection is changed in the editor
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">The event arguments.</param>
		private void OnEditorViewSelectionChanged(object sender, QuaneniaSoftware.Windows.Controls.SyntaxEditor.EditorViewSelectionEventArgs e) {
			this.UpdateEditorPosition();
		}
		
		/// <summary>
		/// Updates the editor position information on the status bar.
		/// </summary>
		internal void UpdateEditorPosition() {
			// Inactive views must not write to the shared status bar, or they would overwrite the
			// active editor's position.
			if (!this.IsActive) return;

			var statusBarViewModel = this.ViewModel.Container.Resolve<StatusBarViewModel>();
			statusBarViewModel.EditorLineNumber = this.editor.Caret.Position.DisplayLine;
			statusBarViewModel.EditorCharacterNumber = this.editor.Caret.Position.DisplayCharacter;
			statusBarViewModel.EditorColumnNumber = this.editor.Caret.DisplayCharacterColumn;
			
			// The token is read at the selection's end offset, so with a range selected it
			// describes the far end.
			var reader = this.editor.ActiveView.CurrentSnapshot.GetReader(this.editor.ActiveView.Selection.EndOffset);
			var token = reader.Token;
			if (token != null) {
				var mergableToken = token as QuaneniaSoftware.Text.Lexing.IMergableToken;
				if (mergableToken != null) {
					// "*" marks a caret sitting exactly at the token's start. A null key shows as
					// "<Undefined>".
					statusBarViewModel.Message = string.Format(
						"{2} state / {0} token {1}",
						token.Key ?? "<Undefined>",
						(this.editor.ActiveView.Selection.EndOffset == token.StartOffset) ? "*" : string.Empty,
						mergableToken.LexicalState.Key
					);
				}
				else
					statusBarViewModel.Message = string.Format(
						"{0} token {1}",
						token.Key ?? "<Undefined>",
						(this.editor.ActiveView.Selection.EndOffset == token.StartOffset) ? "*" : string.Empty
					);
			}
			else {
				// When there is no token and the reader is not at the end, the previous message
				// stays.
				if (reader.IsAtSnapshotEnd)
					statusBarViewModel.Message = "<Document end>";
			}
		}

		/// <summary>
		/// Occurs when the value of the <see cref="IsActive"/> property changes.
		/// </summary>
		protected override void OnIsActiveChanged() {
			// The status bar is told about the new state before the base handler runs.
			var statusBarViewModel = this.ViewModel.Container.Resolve<StatusBarViewModel>();
			statusBarViewModel.UpdateEditorIsActive(this.IsActive);
			base.OnIsActiveChanged();
		}
		
		#region Public Methods
		
		/// <summary>
		/// Resets the design time example text for the editor.
		/// </summary>
		public void ResetText() {
			LanguageProject project = this.ViewModel.LanguageProject;
			// A null project leaves the text unchanged; a null ExampleText clears the editor.
			if (project != null)
				this.editor.Document.SetText(project.ExampleText ?? string.Empty);
		}

		#endregion Public Methods

		#region Public Properties

		/// <summary>
		/// Gets or sets the <see cref="ISyntaxLanguage"/> to use for syntax highlighting.
		/// </summary>
		public ISyntaxLanguage SyntaxLanguage {
			get { return this.editor.Document.Language; }
			set { this.editor.Document.Language = value; }
		}
		
		/// <summary>
		/// Gets the typed ViewModel.
		/// </summary>
		public LiveTestViewModel ViewModel {
			get { return (DataContext as LiveTestViewModel); }
		}
		
		#endregion Public Properties
	}
}
