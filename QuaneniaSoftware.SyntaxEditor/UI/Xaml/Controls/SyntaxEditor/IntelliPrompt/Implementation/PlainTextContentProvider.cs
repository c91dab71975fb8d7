using System;
using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {

	/// <summary>
	/// Provides plain text as IntelliPrompt content, shown as is.
	/// </summary>
	public class PlainTextContentProvider : IContentProvider {

		private const string Ellipsis = "...";

		/// <summary>
		/// Initializes a new instance of the <see cref="PlainTextContentProvider"/> class.
		/// </summary>
		/// <param name="text">The text to provide.</param>
		public PlainTextContentProvider(string text) {
			this.Text = text;
		}

		/// <summary>
		/// Creates a provider of the text of a snapshot range, cut at a maximum length.
		/// </summary>
		/// <param name="snapshotRange">The <see cref="TextSnapshotRange"/> whose text is provided.</param>
		/// <param name="maxLength">The maximum number of characters provided; longer text is cut and ends with an ellipsis.</param>
		/// <returns>The <see cref="PlainTextContentProvider"/>.</returns>
		public static PlainTextContentProvider FromSnapshotRange(TextSnapshotRange snapshotRange, int maxLength) {
			if ((snapshotRange.IsDeleted) || (snapshotRange.Snapshot == null))
				return new PlainTextContentProvider(null);

			string text = snapshotRange.Snapshot.GetSubstring(snapshotRange.TextRange);
			if ((maxLength >= 0) && (text.Length > maxLength))
				text = text.Substring(0, maxLength) + Ellipsis;
			return new PlainTextContentProvider(text);
		}

		/// <summary>
		/// Returns the text.
		/// </summary>
		/// <returns>The text, or <see langword="null"/> if there is none.</returns>
		public object GetContent() {
			return this.Text;
		}

		/// <summary>
		/// Gets the text provided.
		/// </summary>
		/// <value>The text provided.</value>
		public string Text { get; private set; }

	}

}
