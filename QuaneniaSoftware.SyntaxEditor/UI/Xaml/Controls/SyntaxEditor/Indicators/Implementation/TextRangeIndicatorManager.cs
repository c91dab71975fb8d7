namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Indicators.Implementation {

	#region Using Directives
	using System;
	using System.Collections.Generic;
	using QuaneniaSoftware.Text;
	using QuaneniaSoftware.Text.Implementation;
	using QuaneniaSoftware.Text.Tagging;
	using QuaneniaSoftware.Text.Tagging.Implementation;
	#endregion

	/// <summary>
	/// Represents an text-range indicator specific manager.
	/// </summary>
	/// <typeparam name="TTagger">The type of the tagger underlying the indicator.</typeparam>
	/// <typeparam name="TTag">The type of the tag representing the indicator.</typeparam>
	internal class TextRangeIndicatorManager<TTagger, TTag> : ITextRangeIndicatorManager<TTagger, TTag>
		where TTagger : class, ICollectionTagger<TTag>
		where TTag : IIndicatorTag, new() {

		private IIndicatorManager manager;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextRangeIndicatorManager&lt;TTagger, TTag&gt;"/> class.
		/// </summary>
		/// <param name="manager">The <see cref="IndicatorManager{TTagger}"/> to use.</param>
		/// <exception cref="ArgumentNullException"><paramref name="manager"/> is <see langword="null"/>.</exception>
		public TextRangeIndicatorManager(IIndicatorManager manager) {
			// All members forward to this manager, so null is rejected at construction.
			if (manager == null) throw new ArgumentNullException("manager");
			this.manager = manager;
		}

		/// <summary>
		/// Gets the indicator manager that created this instance.
		/// </summary>
		internal IIndicatorManager Manager {
			get { return this.manager; }
		}

		/// <summary>
		/// Adds the specified text range to the document.
		/// </summary>
		/// <param name="snapshotRange">The snapshot range.</param>
		/// <returns>The newly created instance of <typeparamref name="TTag"/> for the specified snapshot range.</returns>
		public TagVersionRange<TTag> Add(TextSnapshotRange snapshotRange) {
			// Each call creates a new default tag; the new() constraint exists for this overload
			// and Toggle.
			return this.Manager.Add<TTagger, TTag>(snapshotRange, new TTag());
		}

		/// <summary>
		/// Adds the specified tag for the specified text range.
		/// </summary>
		/// <param name="snapshotRange">The snapshot range.</param>
		/// <param name="tag">The indicator tag.</param>
		/// <returns>The newly created instance of <typeparamref name="TTag"/> for the specified snapshot range.</returns>
		public TagVersionRange<TTag> Add(TextSnapshotRange snapshotRange, TTag tag) {
			// Keep the passed tag: Remove and the indexer locate this instance by it.
			return this.Manager.Add<TTagger, TTag>(snapshotRange, tag);
		}

		/// <summary>
		/// Clears all indicator instances for the TTag.
		/// </summary>
		public void Clear() {
			// Clears only TTag instances in TTagger; other indicator types stay.
			this.Manager.Clear<TTagger, TTag>();
		}

		/// <summary>
		/// Finds the next instance in the document starting at the specified <see cref="TextSnapshotOffset"/>.
		/// </summary>
		/// <param name="snapshotOffset">The <see cref="TextSnapshotOffset"/>.</param>
		/// <param name="options">The <see cref="SearchOptions"/>.</param>
		/// <returns>The next instance if found; otherwise, <see langword="null"/>.</returns>
		public TagVersionRange<TTag> FindNext(TextSnapshotOffset snapshotOffset, ITagSearchOptions<TTag> options) {
			// The search starts at the given offset within that offset's snapshot.
			return this.Manager.FindNext<TTagger, TTag>(snapshotOffset, options);
		}

		/// <summary>
		/// Gets all instances of the TTag within the document.
		/// </summary>
		/// <returns>An <see cref="IEnumerable&lt;TagVersionRange&lt;TTag&gt;&gt;"/> instance containing all instances of the TTag within the document.</returns>
		public IEnumerable<TagVersionRange<TTag>> GetInstances() {
			return this.Manager.GetInstances<TTagger, TTag>();
		}

		/// <summary>
		/// Gets instances of the TTag intersecting a given <see cref="TextSnapshotRange"/>.
		/// </summary>
		/// <param name="snapshotRange">The snapshot range.</param>
		/// <returns>An <see cref="IEnumerable&lt;TagVersionRange&lt;TTag&gt;&gt;"/> instance containing all instances of the TTag
		/// within the given <see cref="TextSnapshotRange"/>.</returns>
		public IEnumerable<TagVersionRange<TTag>> GetInstances(TextSnapshotRange snapshotRange) {
			// Returns instances that intersect the range, so ones only partly inside it are
			// included.
			return this.Manager.GetInstances<TTagger, TTag>(snapshotRange);
		}

		/// <summary>
		/// Removes the specified tag instance.
		/// </summary>
		/// <param name="tag">The indicator tag.</param>
		/// <returns><see langword="true" /> if the indicator instance was removed; otherwise, <see langword="false" />.</returns>
		public bool Remove(TTag tag) {
			return this.Manager.Remove<TTagger, TTag>(tag);
		}

		/// <summary>
		/// Removes the instances of the TTag that match the specified predicate.
		/// </summary>
		/// <param name="match">The delegate that returns a value indicating if the instance should be removed.</param>
		/// <returns>The number of instances removed.</returns>
		public int RemoveAll(Predicate<TagVersionRange<TTag>> match) {
			// match receives the whole TagVersionRange, so a predicate can filter by position as
			// well as by tag.
			return this.Manager.RemoveAll<TTagger, TTag>(match);
		}

		/// <summary>
		/// Gets the instance of the <typeparamref name="TTag"/> indicator matching the specified tag.
		/// </summary>
		/// <value>The tag value to match.</value>
		/// <returns>The <see cref="TagVersionRange&lt;TTag&gt;"/> if found; otherwise, <see langword="null"/>.</returns>
		public TagVersionRange<TTag> this[TTag tag] {
			// Lookup is by tag; a tag that was never added gives null.
			get { return this.Manager.GetInstance<TTagger, TTag>(tag); }
		}

		/// <summary>
		/// Toggles the specified indicator as added or removed from the specified text range.
		/// </summary>
		/// <param name="snapshotRange">The snapshot range.</param>
		/// <returns>The newly created instance of <typeparamref name="TTag"/> for the specified snapshot range if added; otherwise <see langword="null"/>.</returns>
		public TagVersionRange<TTag> Toggle(TextSnapshotRange snapshotRange) {
			// A fresh default tag is built every call, whether the toggle adds or removes; pass a
			// tag to control the one added.
			return this.Manager.Toggle<TTagger, TTag>(snapshotRange, new TTag());
		}

		/// <summary>
		/// Toggles the specified indicator as added or removed from the specified text range.
		/// </summary>
		/// <param name="snapshotRange">The snapshot range.</param>
		/// <param name="tag">The indicator tag.</param>
		/// <returns>The newly created instance of <typeparamref name="TTag"/> for the specified snapshot range if added; otherwise <see langword="null"/>.</returns>
		public TagVersionRange<TTag> Toggle(TextSnapshotRange snapshotRange, TTag tag) {
			return this.Manager.Toggle<TTagger, TTag>(snapshotRange, tag);
		}

	}
}
