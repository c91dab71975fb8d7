using QuaneniaSoftware.Text.LanguageGeneration;
using QuaneniaSoftware.Text.LanguageSerialization;
using QuaneniaSoftware.Windows.DocumentManagement;

namespace QuaneniaSoftware.Tools.LanguageDesigner {
	/// <summary>
	/// Represents the application settings.
	/// </summary>
	public class AppSettings {

		/// <summary>
		/// The <see cref="LanguageProject"/> property backing store.
		/// </summary>
		private LanguageProject languageProject;

		/// <summary>
		/// The <see cref="RecentProjectManager"/> property backing store.
		/// </summary>
		private RecentDocumentManager recentProjectManager;

		/// <summary>
		/// Initializes a new instance of the <see cref="AppSettings"/> class.
		/// </summary>
		public AppSettings() {
			// Create the recent project manager
			this.RecentProjectManager = new RecentDocumentManager();
			// The recent projects list is capped at 9 entries.
			this.RecentProjectManager.MaxFilteredDocumentCount = 9;
			// The saved list is stored as one serialized string in the user settings.
			string recentProjects = QuaneniaSoftware.Properties.Settings.Default.RecentProjects;
			// Deserialization runs only when a value is present, so on first run, or when nothing
			// was saved, the list simply starts empty.
			if (!string.IsNullOrEmpty(recentProjects)) this.RecentProjectManager.Deserialize(recentProjects);
		}

		/// <summary>
		/// Gets the <see cref="IOutputLanguage"/> to use based on the current
		/// <see cref="LanguageProject.OutputLanguageKey"/>.
		/// </summary>
		internal IOutputLanguage OutputLanguage {
			get {
				// Any key other than "VB", including null or an unknown value, falls back to C#.
				// This getter needs a loaded LanguageProject and fails when it is null.
				switch (LanguageProject.OutputLanguageKey) {
					case "VB": return OutputLanguages.VB;
					default: return OutputLanguages.CSharp;
				}
			}
		}

		/// <summary>
		/// Gets or sets the language project.
		/// </summary>
		public LanguageProject LanguageProject { get { return languageProject; } set { languageProject = value; } }

		/// <summary>
		/// Gets or sets the recent project manager.
		/// </summary>
		public RecentDocumentManager RecentProjectManager { get { return recentProjectManager; } set { recentProjectManager = value; } }

	}

}
