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
	/// Represents a line-specific indicator manager.
	/// </summary>
	/// <typeparam name="TTagger">The type of the tagger underlying the indicator.</typeparam>
	/// <typeparam name="TTag">The type of the tag representing the indicator.</typeparam>
	internal class LineIndicatorManager<TTagger, TTag> : ILineIndicatorManager<TTagger, TTag>
		where TTagger : class, ICollectionTagger<TTag>
		where TTag : IIndicatorTag, new() {

		private IIndicatorManager manager;

		/// <summary>
		/// Initializes a new instance of the <see cref="LineIndicatorManager&lt;TTagger, TTag&gt;"/> class.
		/// </summary>
		/// <param name="manager">The <see cref="IndicatorManager{TTagger}"/> to use.</param>
		/// <exception cref="ArgumentNullException"><paramref name="manager"/> is <see langword="null"/>.</exception>
		public LineIndicatorManager(IIndicatorManager manager) {
			// Every member forwards to this manager with fixed type arguments, so null is rejected
			// here rather than on first use.
			if (manager == null) throw new ArgumentNullException("manager");
			this.manager = manager;
		}

		/// <summary>
		/// Gets the manager that created this instance.
		/// </summary>
		internal IIndicatorManager Manager {
			get { return this.manager; }
		}

		/// <summary>
		/// Adds the specified indicator text line to the document.
		/// </summary>
		/// <param name="snapshotLine">The snapshot line.</param>
		/// <returns>The newly created instance of <typeparamref name="TTag"/> for the specified snapshot line.</returns>
		public TagVersionRange<TTag> Add(ITextSnapshotLine snapshotLine) {
			// A fresh default tag is created per call, so two calls yield two distinct tag
			// objects; this and Toggle are why TTag needs new().
			return this.Manager.Add<TTagger, TTag>(snapshotLine, new TTag());
		}

		/// <summary>
		/// Adds the specified tag for the specified line.
		/// </summary>
		/// <param name="snapshotLine">The snapshot line.</param>
		/// <param name="tag">The indicator tag.</param>
		/// <returns>The newly created instance of <typeparamref name="TTag"/> for the specified snapshot line.</returns>
		public TagVersionRange<TTag> Add(ITextSnapshotLine snapshotLine, TTag tag) {
			// Remove and the indexer take the tag, so keep the one passed here to address this
			// instance later.
			return this.Manager.Add<TTagger, TTag>(snapshotLine, tag);
		}

		/// <summary>
		/// Clears all indicator instances for the TTag.
		/// </summary>
		public void Clear() {
			// Only TTag instances held by TTagger are cleared; other indicator types stay.
			this.Manager.Clear<TTagger, TTag>();
		}

		/// <summary>
		/// Finds the next instance in the document or line based on the specified options.
		/// </summary>
		/// <param name="snapshotLine">The snapshot line or <see langword="null"/> to search within the whole document.</param>
		/// <param name="options">The tag search options.</param>
		/// <returns>The next instance if found; otherwise, <see langword="null"/>.</returns>
		public TagVersionRange<TTag> FindNext(ITextSnapshotLine snapshotLine, ITagSearchOptions<TTag> options) {
			// A null line widens the search to the whole document.
			return this.Manager.FindNext<TTagger, TTag>(snapshotLine, options);
		}

		/// <summary>
		/// Gets all instances of the TTag within the document.
		/// </summary>
		/// <returns>An <see cref="IEnumerable&lt;TagVersionRange&lt;T&gt;&gt;"/> instance containing all instances of the TTag within the document.</returns>
		public IEnumerable<TagVersionRange<TTag>> GetInstances() {
			return this.Manager.GetInstances<TTagger, TTag>();
		}

		/// <summary>
		/// Gets instances of the TTag intersecting a given <see cref="ITextSnapshotLine"/>.
		/// </summary>
		/// <param name="snapshotLine">The snapshot line.</param>
		/// <returns>An <see cref="IEnumerable&lt;TagVersionRange&lt;TTag&gt;&gt;"/> instance containing all instances of the TTag within the given <see cref="ITextSnapshotLine"/>.</returns>
		public IEnumerable<TagVersionRange<TTag>> GetInstances(ITextSnapshotLine snapshotLine) {
			// Returns instances that intersect the line, not only those starting on it.
			return this.Manager.GetInstances<TTagger, TTag>(snapshotLine);
		}

		/// <summary>
		/// Removes the specified tag instance.
		/// </summary>
		/// <param name="tag">The indicator tag.</param>
		/// <returns><see langword="true"/> if the indicator instance was removed; otherwise, <see langword="false"/>.</returns>
		public bool Remove(TTag tag) {
			return this.Manager.Remove<TTagger, TTag>(tag);
		}

		/// <summary>
		/// Removes the instances of the TTag that match the specified predicate.
		/// </summary>
		/// <param name="match">The delegate that returns a value indicating if the instance should be removed.</param>
		/// <returns>The number of instances removed.</returns>
		public int RemoveAll(Predicate<TagVersionRange<TTag>> match) {
			// match sees each TagVersionRange, so it can test the range as well as the tag.
			return this.Manager.RemoveAll<TTagger, TTag>(match);
		}

		/// <summary>
		/// Gets the instance of the <typeparamref name="TTag"/> indicator matching the specified tag.
		/// </summary>
		/// <value>The tag value to match.</value>
		/// <returns>The <see cref="TagVersionRange&lt;TTag&gt;"/> if found; otherwise, <see langword="null"/>.</returns>
		public TagVersionRange<TTag> this[TTag tag] {
			get { return this.Manager.GetInstance<TTagger, TTag>(tag); }
		}

		/// <summary>
		/// Toggles the specified indicator as added or removed from the line.
		/// </summary>
		/// <param name="snapshotLine">The snapshot line.</param>
		/// <returns>The newly created instance of <typeparamref name="TTag"/> for the specified snapshot line if added; otherwise <see langword="null"/>.</returns>
		public TagVersionRange<TTag> Toggle(ITextSnapshotLine snapshotLine) {
			// A new default tag is built on every call, even when the toggle ends up removing; use
			// the other overload to control the tag that gets added.
			return this.Manager.Toggle<TTagger, TTag>(snapshotLine, new TTag());
		}

		/// <summary>
		/// Toggles the specified indicator as added or removed from the specified line.
		/// </summary>
		/// <param name="snapshotLine">The snapshot line.</param>
		/// <param name="tag">The indicator tag.</param>
		/// <returns>The newly created instance of <typeparamref name="TTag"/> for the specified snapshot line if added; otherwise <see langword="null"/>.</returns>
		public TagVersionRange<TTag> Toggle(ITextSnapshotLine snapshotLine, TTag tag) {
			return this.Manager.Toggle<TTagger, TTag>(snapshotLine, tag);
		}

	}
}
