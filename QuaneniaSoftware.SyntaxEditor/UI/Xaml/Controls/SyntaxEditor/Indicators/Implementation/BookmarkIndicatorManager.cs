namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Indicators.Implementation {
	#region Using Directives
	using System;
	using QuaneniaSoftware.Text;
	using QuaneniaSoftware.Text.Implementation;
	using QuaneniaSoftware.Text.Tagging;
	using QuaneniaSoftware.Text.Tagging.Implementation;
	#endregion

	/// <summary>
	/// Represents a manager class used to manipulate <see cref="BookmarkIndicatorTag"/> tagger <see cref="IDocument"/> instance properties.
	/// </summary>
	internal class BookmarkIndicatorManager : LineIndicatorManager<BookmarkIndicatorTagger, BookmarkIndicatorTag>, IBookmarkIndicatorManager {

		/// <summary>
		/// Initializes a new instance of the <see cref="BookmarkIndicatorManager"/> class.
		/// </summary>
		/// <param name="manager">The <see cref="IndicatorManager{TTagger}"/> to use.</param>
		/// <exception cref="ArgumentNullException"><paramref name="manager"/> is <see langword="null"/>.</exception>
		public BookmarkIndicatorManager(IIndicatorManager manager)
			: base(manager) { }

		/// <summary>
		/// Toggles the enabled state of the indicator tag.
		/// </summary>
		/// <param name="tag">The indicator tag.</param>
		/// <returns><b>true</b> if the enabled state was toggled; otherwise, <b>false</b>.</returns>
		public bool ToggleEnabledState(BookmarkIndicatorTag tag) {
			// A null tag is rejected before any lookup.
			if (tag == null) throw new ArgumentNullException("tag");

			// Without a document there is no tagger to look in, so the result is false.
			IEditorDocument document = this.Manager.Document;
			if (document != null) {
				BookmarkIndicatorTagger tagger = null;
				// The tagger is stored in the document properties under its own type; if none was
				// created yet, nothing is toggled.
				if (document.Properties.TryGetValue<BookmarkIndicatorTagger>(typeof(BookmarkIndicatorTagger), out tagger)) {
					TagVersionRange<BookmarkIndicatorTag> instance = tagger[tag];
					if (instance != null) {
						instance.Tag.IsEnabled = !instance.Tag.IsEnabled;
						// The stored range may belong to an older snapshot, so it is translated to
						// the current one before listeners are told to redraw.
						tagger.RaiseTagsChanged(new TagsChangedEventArgs(instance.VersionRange.Translate(document.CurrentSnapshot)));
						return true;
					}
				}
			}

			return false;
		}
	}
}
