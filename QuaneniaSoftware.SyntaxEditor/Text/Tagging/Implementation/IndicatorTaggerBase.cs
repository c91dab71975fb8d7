namespace QuaneniaSoftware.Text.Tagging.Implementation {

	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Provides the base class of the indicator taggers, which hold indicator tags of one type and also hand them out as
	/// <see cref="IIndicatorTag"/> tags to the indicator margin.
	/// </summary>
	/// <typeparam name="TTag">The type of the indicator tags.</typeparam>
	public abstract class IndicatorTaggerBase<TTag> : CollectionTagger<TTag>, ITagger<IIndicatorTag> where TTag : IIndicatorTag {

		private EventHandler<TagsChangedEventArgs> indicatorTagsChanged;

		/// <summary>
		/// Initializes a new instance of the <see cref="IndicatorTaggerBase{TTag}"/> class.
		/// </summary>
		/// <param name="key">The key that identifies the tagger.</param>
		/// <param name="document">The document whose text is tagged.</param>
		protected IndicatorTaggerBase(string key, ICodeDocument document) : base(key, null, document) {}

		/// <summary>
		/// Returns the indicator tags that intersect the specified ranges.
		/// </summary>
		/// <param name="snapshotRanges">The ranges.</param>
		/// <param name="parameter">Not used.</param>
		/// <returns>The tags with their ranges in the snapshot of <paramref name="snapshotRanges"/>.</returns>
		IEnumerable<TagSnapshotRange<IIndicatorTag>> ITagger<IIndicatorTag>.GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter) {
			foreach (TagSnapshotRange<TTag> tagRange in this.GetTags(snapshotRanges, parameter))
				yield return new TagSnapshotRange<IIndicatorTag>(tagRange.SnapshotRange, tagRange.Tag);
		}

		/// <summary>
		/// Raises the tags-changed events of the typed tags and of the indicator tags.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnTagsChanged(TagsChangedEventArgs e) {
			base.OnTagsChanged(e);
			EventHandler<TagsChangedEventArgs> handler = this.indicatorTagsChanged;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Occurs when the indicator tags have changed in a range of the text.
		/// </summary>
		event EventHandler<TagsChangedEventArgs> ITagger<IIndicatorTag>.TagsChanged {
			add { this.indicatorTagsChanged += value; }
			remove { this.indicatorTagsChanged -= value; }
		}
	}
}
