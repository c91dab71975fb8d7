using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Tagging.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Indicators {

	/// <summary>
	/// Manages indicators of one type that mark text ranges.
	/// </summary>
	public interface ITextRangeIndicatorManager<TTagger, TTag>
		where TTagger : class, ICollectionTagger<TTag>
		where TTag : IIndicatorTag {

		/// <summary>
		/// Adds an indicator.
		/// </summary>
		TagVersionRange<TTag> Add(TextSnapshotRange snapshotRange);

		/// <summary>
		/// Adds an indicator.
		/// </summary>
		TagVersionRange<TTag> Add(TextSnapshotRange snapshotRange, TTag tag);

		/// <summary>
		/// Removes all indicators of the type.
		/// </summary>
		void Clear();

		/// <summary>
		/// Returns the next indicator after a location that matches the search options.
		/// </summary>
		TagVersionRange<TTag> FindNext(TextSnapshotOffset snapshotOffset, ITagSearchOptions<TTag> options);

		/// <summary>
		/// Returns the indicators.
		/// </summary>
		IEnumerable<TagVersionRange<TTag>> GetInstances();

		/// <summary>
		/// Returns the indicators.
		/// </summary>
		IEnumerable<TagVersionRange<TTag>> GetInstances(TextSnapshotRange snapshotRange);

		/// <summary>
		/// Removes the indicator with a tag.
		/// </summary>
		bool Remove(TTag tag);

		/// <summary>
		/// Removes the indicators that match a predicate.
		/// </summary>
		int RemoveAll(Predicate<TagVersionRange<TTag>> match);

		/// <summary>
		/// Gets the indicator with a tag.
		/// </summary>
		TagVersionRange<TTag> this[TTag tag] { get; }

		/// <summary>
		/// Adds the indicator, or removes it when it is already there.
		/// </summary>
		TagVersionRange<TTag> Toggle(TextSnapshotRange snapshotRange);

		/// <summary>
		/// Adds the indicator, or removes it when it is already there.
		/// </summary>
		TagVersionRange<TTag> Toggle(TextSnapshotRange snapshotRange, TTag tag);

	}

}
