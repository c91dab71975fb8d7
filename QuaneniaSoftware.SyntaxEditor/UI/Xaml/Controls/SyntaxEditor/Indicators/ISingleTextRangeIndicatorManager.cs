using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Tagging.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Indicators {

	/// <summary>
	/// Manages the single indicator of one type that marks a text range.
	/// </summary>
	public interface ISingleTextRangeIndicatorManager<TTagger, TTag>
		where TTagger : class, ICollectionTagger<TTag>
		where TTag : IIndicatorTag {

		/// <summary>
		/// Removes all indicators of the type.
		/// </summary>
		void Clear();

		/// <summary>
		/// Returns the indicator with a tag.
		/// </summary>
		TagVersionRange<TTag> GetInstance();

		/// <summary>
		/// Sets the range of the single indicator.
		/// </summary>
		TagVersionRange<TTag> SetInstance(TextSnapshotRange snapshotRange);

		/// <summary>
		/// Sets the range of the single indicator.
		/// </summary>
		TagVersionRange<TTag> SetInstance(TextSnapshotRange snapshotRange, TTag tag);

		/// <summary>
		/// Gets the indicator with a tag.
		/// </summary>
		TagVersionRange<TTag> this[TTag tag] { get; }

	}

}
