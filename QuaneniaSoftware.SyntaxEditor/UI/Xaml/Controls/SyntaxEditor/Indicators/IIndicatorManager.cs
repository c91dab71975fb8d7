using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Tagging.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Indicators {

	/// <summary>
	/// Manages the indicators (bookmarks, breakpoints, the current statement and custom ones) of a document, kept by their taggers.
	/// </summary>
	public interface IIndicatorManager {

		/// <summary>
		/// Adds an indicator.
		/// </summary>
		TagVersionRange<TTag> Add<TTagger, TTag>(ITextSnapshotLine snapshotLine, TTag tag) where TTagger : class, ICollectionTagger<TTag> where TTag : IIndicatorTag;

		/// <summary>
		/// Adds an indicator.
		/// </summary>
		TagVersionRange<TTag> Add<TTagger, TTag>(TextSnapshotRange snapshotRange, TTag tag) where TTagger : class, ICollectionTagger<TTag> where TTag : IIndicatorTag;

		/// <summary>
		/// Gets the bookmark indicators.
		/// </summary>
		IBookmarkIndicatorManager Bookmarks { get; }

		/// <summary>
		/// Gets the breakpoint indicators.
		/// </summary>
		IBreakpointIndicatorManager Breakpoints { get; }

		/// <summary>
		/// Removes all indicators of the type.
		/// </summary>
		void Clear<TTagger, TTag>() where TTagger : class, ICollectionTagger<TTag> where TTag : IIndicatorTag;

		/// <summary>
		/// Gets the current statement indicator.
		/// </summary>
		ICurrentStatementIndicatorManager CurrentStatement { get; }

		/// <summary>
		/// Gets the document the indicators are in.
		/// </summary>
		IEditorDocument Document { get; }

		/// <summary>
		/// Returns the next indicator after a location that matches the search options.
		/// </summary>
		TagVersionRange<TTag> FindNext<TTagger, TTag>(ITextSnapshotLine snapshotLine, ITagSearchOptions<TTag> options) where TTagger : class, ICollectionTagger<TTag> where TTag : IIndicatorTag;

		/// <summary>
		/// Returns the next indicator after a location that matches the search options.
		/// </summary>
		TagVersionRange<TTag> FindNext<TTagger, TTag>(TextSnapshotOffset snapshotOffset, ITagSearchOptions<TTag> options) where TTagger : class, ICollectionTagger<TTag> where TTag : IIndicatorTag;

		/// <summary>
		/// Returns the indicator with a tag.
		/// </summary>
		TagVersionRange<TTag> GetInstance<TTagger, TTag>(TTag tag) where TTagger : class, ICollectionTagger<TTag> where TTag : IIndicatorTag;

		/// <summary>
		/// Returns the indicators.
		/// </summary>
		IEnumerable<TagVersionRange<TTag>> GetInstances<TTagger, TTag>() where TTagger : class, ICollectionTagger<TTag> where TTag : IIndicatorTag;

		/// <summary>
		/// Returns the indicators.
		/// </summary>
		IEnumerable<TagVersionRange<TTag>> GetInstances<TTagger, TTag>(ITextSnapshotLine snapshotLine) where TTagger : class, ICollectionTagger<TTag> where TTag : IIndicatorTag;

		/// <summary>
		/// Returns the indicators.
		/// </summary>
		IEnumerable<TagVersionRange<TTag>> GetInstances<TTagger, TTag>(TextSnapshotRange snapshotRange) where TTagger : class, ICollectionTagger<TTag> where TTag : IIndicatorTag;

		/// <summary>
		/// Removes the indicator with a tag.
		/// </summary>
		bool Remove<TTagger, TTag>(TTag tag) where TTagger : class, ICollectionTagger<TTag> where TTag : IIndicatorTag;

		/// <summary>
		/// Removes the indicators that match a predicate.
		/// </summary>
		int RemoveAll<TTagger, TTag>(Predicate<TagVersionRange<TTag>> match) where TTagger : class, ICollectionTagger<TTag> where TTag : IIndicatorTag;

		/// <summary>
		/// Adds the indicator, or removes it when it is already there.
		/// </summary>
		TagVersionRange<TTag> Toggle<TTagger, TTag>(ITextSnapshotLine snapshotLine, TTag tag) where TTagger : class, ICollectionTagger<TTag> where TTag : IIndicatorTag;

		/// <summary>
		/// Adds the indicator, or removes it when it is already there.
		/// </summary>
		TagVersionRange<TTag> Toggle<TTagger, TTag>(TextSnapshotRange snapshotRange, TTag tag) where TTagger : class, ICollectionTagger<TTag> where TTag : IIndicatorTag;

	}

}
