namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Indicators.Implementation {
	#region Using Directives
	using System;
	using QuaneniaSoftware.Text;
	using QuaneniaSoftware.Text.Implementation;
	using QuaneniaSoftware.Text.Tagging;
	using QuaneniaSoftware.Text.Tagging.Implementation;
	#endregion

	/// <summary>
	/// Represents a single-instance text-range indicator.
	/// </summary>
	/// <typeparam name="TTagger">The type of the tagger underlying the indicator.</typeparam>
	/// <typeparam name="TTag">The type of the tag representing the indicator.</typeparam>
	internal class SingleTextRangeIndicatorManager<TTagger, TTag> : ISingleTextRangeIndicatorManager<TTagger, TTag>
		where TTagger : class, ICollectionTagger<TTag>
		where TTag : IIndicatorTag, new() {

		private IIndicatorManager manager;

		/// <summary>
		/// Initializes a new instance of the <see cref="SingleTextRangeIndicatorManager&lt;TTagger, TTag&gt;"/> class.
		/// </summary>
		/// <param name="manager">The <see cref="IndicatorManager{TTagger}"/> to use.</param>
		/// <exception cref="ArgumentNullException"><paramref name="manager"/> is <see langword="null"/>.</exception>
		public SingleTextRangeIndicatorManager(IIndicatorManager manager) {
			// All members use this manager, so null is rejected at construction.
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
		/// Clears all indicator instances for the TTag.
		/// </summary>
		public void Clear() {
			// Removes every TTag instance, not only the one GetInstance would return.
			this.manager.Clear<TTagger, TTag>();
		}

		/// <summary>
		/// Gets an instance of the TTag indicator, if any exists.
		/// </summary>
		/// <returns>The instance, if it exists; otherwise, <see langword="null"/>.</returns>
		/// <remarks>
		/// <para>This method is provided as a convenience.</para>
		/// </remarks>
		public TagVersionRange<TTag> GetInstance() {
			// Returns the first enumerated instance; if several exist, the rest are ignored, and
			// an empty set gives null.
			foreach (TagVersionRange<TTag> instance in this.manager.GetInstances<TTagger, TTag>())
				return instance;
			return null;
		}

		/// <summary>
		/// Sets the instance of the TTag indicator to the specified range.
		/// </summary>
		/// <param name="snapshotRange">The <see cref="TextSnapshotRange"/>.</param>
		/// <returns>The new indicator instance.</returns>
		/// <remarks>
		/// <para>This method will remove the current instance of TTag, before applying the new range.</para>
		/// </remarks>
		public TagVersionRange<TTag> SetInstance(TextSnapshotRange snapshotRange) {
			// Uses a new default tag; call the other overload to keep a reference for the indexer.
			return this.SetInstance(snapshotRange, new TTag());
		}

		/// <summary>
		/// Sets the instance of the TTag indicator to the specified range, using the specified tag.
		/// </summary>
		/// <param name="snapshotRange">The <see cref="TextSnapshotRange"/>.</param>
		/// <param name="tag">The new tag to use.</param>
		/// <returns>The new indicator instance.</returns>
		/// <remarks>
		/// <para>This method will remove the current instance of TTag, before applying the new range.</para>
		/// </remarks>
		public TagVersionRange<TTag> SetInstance(TextSnapshotRange snapshotRange, TTag tag) {
			// Clear must run before Add; the other order would remove the instance just added.
			// Together they keep at most one instance in place.
			this.Clear();
			return this.manager.Add<TTagger, TTag>(snapshotRange, tag);
		}

		/// <summary>
		/// Gets the instance of the <typeparamref name="TTag"/> indicator matching the specified tag.
		/// </summary>
		/// <value>The tag value to match.</value>
		/// <returns>The <see cref="TagVersionRange&lt;TTag&gt;"/> if found; otherwise, <see langword="null"/>.</returns>
		public TagVersionRange<TTag> this[TTag tag] {
			// Lookup is by tag, so pass the tag given to SetInstance.
			get { return this.manager.GetInstance<TTagger, TTag>(tag); }
		}

	}
}
