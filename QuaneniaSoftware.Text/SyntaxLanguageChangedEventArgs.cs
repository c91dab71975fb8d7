namespace QuaneniaSoftware.Text {

	using System;

	/// <summary>
	/// Provides data for the event that occurs after a document's syntax language has changed.
	/// </summary>
	public class SyntaxLanguageChangedEventArgs : EventArgs {

		private ISyntaxLanguage newLanguage;
		private ISyntaxLanguage oldLanguage;

		/// <summary>
		/// Initializes a new instance of the <see cref="SyntaxLanguageChangedEventArgs"/> class.
		/// </summary>
		/// <param name="oldLanguage">The language before the change.</param>
		/// <param name="newLanguage">The language after the change.</param>
		public SyntaxLanguageChangedEventArgs(ISyntaxLanguage oldLanguage, ISyntaxLanguage newLanguage) {
			this.oldLanguage = oldLanguage;
			this.newLanguage = newLanguage;
		}

		/// <summary>
		/// Gets the language after the change.
		/// </summary>
		/// <value>The new language.</value>
		public ISyntaxLanguage NewLanguage {
			get { return this.newLanguage; }
		}

		/// <summary>
		/// Gets the language before the change.
		/// </summary>
		/// <value>The old language.</value>
		public ISyntaxLanguage OldLanguage {
			get { return this.oldLanguage; }
		}
	}
}
