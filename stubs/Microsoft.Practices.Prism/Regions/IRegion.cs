// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.IRegion, IViewsCollection and Region (no package source serves Prism 4).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace Microsoft.Practices.Prism.Regions {
	/// <summary>
	/// A named place in the UI that holds views, some of them active.
	/// </summary>
	public interface IRegion {

		/// <summary>Gets or sets the region's name.</summary>
		string Name { get; set; }

		/// <summary>Gets the views of the region.</summary>
		IViewsCollection Views { get; }

		/// <summary>Gets the active views of the region.</summary>
		IViewsCollection ActiveViews { get; }

		/// <summary>Gets or sets the region manager that holds the region.</summary>
		IRegionManager RegionManager { get; set; }

		/// <summary>Adds a view.</summary>
		IRegionManager Add(object view);

		/// <summary>Adds a view under a name.</summary>
		IRegionManager Add(object view, string viewName);

		/// <summary>Removes a view.</summary>
		void Remove(object view);

		/// <summary>Activates a view.</summary>
		void Activate(object view);

		/// <summary>Deactivates a view.</summary>
		void Deactivate(object view);

	}

	/// <summary>
	/// A read-only, observable list of the views of a region.
	/// </summary>
	public interface IViewsCollection : IEnumerable<object>, INotifyCollectionChanged {

		/// <summary>Gets whether the list holds a view.</summary>
		bool Contains(object value);

	}

	/// <summary>
	/// The views list of a region.
	/// </summary>
	internal class ViewsCollection : ReadOnlyObservableCollection<object>, IViewsCollection {

		internal ViewsCollection(ObservableCollection<object> list) : base(list) {}

	}

	/// <summary>
	/// A region in which any number of views may be active.
	/// </summary>
	public class Region : IRegion {

		private readonly ObservableCollection<object> views = new ObservableCollection<object>();
		private readonly ObservableCollection<object> activeViews = new ObservableCollection<object>();
		private readonly Dictionary<object, string> viewNames = new Dictionary<object, string>();
		private readonly ViewsCollection viewsCollection;
		private readonly ViewsCollection activeViewsCollection;

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		public Region() {
			this.viewsCollection = new ViewsCollection(this.views);
			this.activeViewsCollection = new ViewsCollection(this.activeViews);
		}

		/// <summary>Gets or sets the region's name.</summary>
		public string Name { get; set; }

		/// <summary>Gets or sets the region manager that holds the region.</summary>
		public IRegionManager RegionManager { get; set; }

		/// <summary>Gets the views of the region.</summary>
		public IViewsCollection Views { get { return this.viewsCollection; } }

		/// <summary>Gets the active views of the region.</summary>
		public IViewsCollection ActiveViews { get { return this.activeViewsCollection; } }

		/// <summary>Adds a view.</summary>
		public IRegionManager Add(object view) {
			return this.Add(view, null);
		}

		/// <summary>Adds a view under a name.</summary>
		public virtual IRegionManager Add(object view, string viewName) {
			if (view == null) throw new ArgumentNullException("view");
			if (this.views.Contains(view)) throw new InvalidOperationException("The view is already in the region.");
			if ((viewName != null) && this.viewNames.ContainsValue(viewName))
				throw new InvalidOperationException(string.Format("A view named '{0}' is already in the region '{1}'.", viewName, this.Name));
			if (viewName != null) this.viewNames[view] = viewName;
			this.views.Add(view);
			return this.RegionManager;
		}

		/// <summary>Removes a view.</summary>
		public virtual void Remove(object view) {
			if (!this.views.Contains(view)) throw new ArgumentException("The view is not in the region.", "view");
			this.activeViews.Remove(view);
			this.viewNames.Remove(view);
			this.views.Remove(view);
		}

		/// <summary>Activates a view.</summary>
		public virtual void Activate(object view) {
			if (!this.views.Contains(view)) throw new ArgumentException("The view is not in the region.", "view");
			if (!this.activeViews.Contains(view)) this.activeViews.Add(view);
		}

		/// <summary>Deactivates a view.</summary>
		public virtual void Deactivate(object view) {
			this.activeViews.Remove(view);
		}

	}

	/// <summary>
	/// A region in which at most one view is active: activating a view deactivates the others.
	/// </summary>
	public class SingleActiveRegion : Region {

		/// <summary>Activates a view and deactivates the one active before.</summary>
		public override void Activate(object view) {
			foreach (object activeView in this.ActiveViews.ToArray()) {
				if (activeView != view) this.Deactivate(activeView);
			}
			base.Activate(view);
		}

	}

	/// <summary>
	/// A region whose views are all active.
	/// </summary>
	public class AllActiveRegion : Region {

		/// <summary>Adds a view, active at once.</summary>
		public override IRegionManager Add(object view, string viewName) {
			IRegionManager regionManager = base.Add(view, viewName);
			base.Activate(view);
			return regionManager;
		}

		/// <summary>Views of this region cannot be deactivated.</summary>
		public override void Deactivate(object view) {
			throw new InvalidOperationException("Views of an all-active region cannot be deactivated.");
		}

	}
}
