namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Indicators.Implementation {

	#region Using Directives
	using System;
	using QuaneniaSoftware.Text;
	using QuaneniaSoftware.Text.Implementation;
	using QuaneniaSoftware.Text.Tagging;
	using QuaneniaSoftware.Text.Tagging.Implementation;
	#endregion

	/// <summary>
	/// Represents a manager class used to manipulate <see cref="BreakpointIndicatorTag"/> tagger <see cref="IDocument"/> instance properties.
	/// </summary>
	internal class BreakpointIndicatorManager : TextRangeIndicatorManager<BreakpointIndicatorTagger, BreakpointIndicatorTag>, IBreakpointIndicatorManager {

		/// <summary>
		/// Initializes a new instance of the <see cref="BreakpointIndicatorManager"/> class.
		/// </summary>
		/// <param name="manager">The <see cref="IndicatorManager{TTagger}"/> to use.</param>
		/// <exception cref="ArgumentNullException"><paramref name="manager"/> is <see langword="null"/>.</exception>
		public BreakpointIndicatorManager(IIndicatorManager manager)
			: base(manager) { }

		/// <summary>
		/// Toggles the enabled state of the indicator tag.
		/// </summary>
		/// <param name="tag">The indicator tag.</param>
		/// <returns><b>true</b> if the enabled state was toggled; otherwise, <b>false</b>.</returns>
		public bool ToggleEnabledState(BreakpointIndicatorTag tag) {
			// A null tag is rejected before any lookup.
			if (tag == null) throw new ArgumentNullException("tag");

			// Without a document no tagger exists, so the result is false.
			IEditorDocument document = this.Manager.Document;
			if (document != null) {
				BreakpointIndicatorTagger tagger = null;
				// The tagger lives in the document properties keyed by its type; if it is absent,
				// nothing is toggled.
				if (document.Properties.TryGetValue<BreakpointIndicatorTagger>(typeof(BreakpointIndicatorTagger), out tagger)) {
					TagVersionRange<BreakpointIndicatorTag> instance = tagger[tag];
					if (instance != null) {
						instance.Tag.IsEnabled = !instance.Tag.IsEnabled;
						// The stored range may come from an older snapshot, so it is translated to
						// the current one before raising the change.
						tagger.RaiseTagsChanged(new TagsChangedEventArgs(instance.VersionRange.Translate(document.CurrentSnapshot)));
						return true;
					}
				}
			}

			return false;
		}
	}
}
