// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.RegionManager (no package source serves Prism 4):
// the RegionName and RegionManager attached properties, region creation through the adapter mappings
// once a control that names a region sits under an element that holds a region manager, and the view
// registry that puts registered views into their regions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Microsoft.Practices.Prism.Regions {
	/// <summary>
	/// The default <see cref="IRegionManager"/>.
	/// </summary>
	public class RegionManager : IRegionManager {

		private static readonly List<WeakReference> pendingRegionTargets = new List<WeakReference>();

		private readonly RegionAdapterMappings regionAdapterMappings;
		private readonly RegionCollection regions;
		private readonly Dictionary<string, List<Func<object>>> registeredViews = new Dictionary<string, List<Func<object>>>();

		/// <summary>
		/// Identifies the RegionName attached property: the name of the region a control hosts.
		/// </summary>
		public static readonly DependencyProperty RegionNameProperty = DependencyProperty.RegisterAttached("RegionName", typeof(string), typeof(RegionManager),
			new PropertyMetadata(null, OnRegionNamePropertyChanged));

		/// <summary>
		/// Identifies the RegionManager attached property: the region manager of an element and the controls under it.
		/// </summary>
		public static readonly DependencyProperty RegionManagerProperty = DependencyProperty.RegisterAttached("RegionManager", typeof(IRegionManager), typeof(RegionManager),
			new PropertyMetadata(null));

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="regionAdapterMappings">The adapters that make regions of controls.</param>
		public RegionManager(RegionAdapterMappings regionAdapterMappings) {
			this.regionAdapterMappings = regionAdapterMappings;
			this.regions = new RegionCollection(this);
		}

		/// <summary>
		/// Gets the regions.
		/// </summary>
		public IRegionCollection Regions {
			get { return this.regions; }
		}

		/// <summary>Gets the region name a control hosts.</summary>
		public static string GetRegionName(DependencyObject regionTarget) {
			return (string)regionTarget.GetValue(RegionNameProperty);
		}

		/// <summary>Sets the region name a control hosts.</summary>
		public static void SetRegionName(DependencyObject regionTarget, string regionName) {
			regionTarget.SetValue(RegionNameProperty, regionName);
		}

		/// <summary>Gets the region manager set on an element.</summary>
		public static IRegionManager GetRegionManager(DependencyObject target) {
			return (IRegionManager)target.GetValue(RegionManagerProperty);
		}

		/// <summary>Sets the region manager of an element and the controls under it.</summary>
		public static void SetRegionManager(DependencyObject target, IRegionManager value) {
			target.SetValue(RegionManagerProperty, value);
		}

		/// <summary>
		/// Registers a view factory with a region name: the view is created and added when the region exists (at once if it does already).
		/// </summary>
		public IRegionManager RegisterViewWithRegion(string regionName, Func<object> getContentDelegate) {
			if (getContentDelegate == null) throw new ArgumentNullException("getContentDelegate");
			// A region that exists already takes the view at once; one made later takes it on creation
			if (this.regions.ContainsRegionWithName(regionName)) this.regions[regionName].Add(getContentDelegate());

			List<Func<object>> factories;
			if (!this.registeredViews.TryGetValue(regionName, out factories)) {
				factories = new List<Func<object>>();
				this.registeredViews.Add(regionName, factories);
			}
			factories.Add(getContentDelegate);
			return this;
		}

		/// <summary>
		/// Creates the regions of the controls that name one and now sit under an element holding a region manager.
		/// </summary>
		public static void UpdateRegions() {
			WeakReference[] targets;
			lock (pendingRegionTargets) {
				pendingRegionTargets.RemoveAll(r => !r.IsAlive);
				targets = pendingRegionTargets.ToArray();
			}
			foreach (WeakReference reference in targets) {
				DependencyObject target = reference.Target as DependencyObject;
				if (target == null) continue;
				RegionManager regionManager = FindRegionManager(target) as RegionManager;
				if (regionManager == null) continue;
				lock (pendingRegionTargets) pendingRegionTargets.Remove(reference);
				regionManager.CreateRegion(target, GetRegionName(target));
			}
		}

		private void CreateRegion(DependencyObject target, string regionName) {
			IRegionAdapter adapter = this.regionAdapterMappings.GetMapping(target.GetType());
			IRegion region = adapter.Initialize(target, regionName);
			this.regions.Add(region);

			// Views registered before the region existed join it now
			List<Func<object>> factories;
			if (this.registeredViews.TryGetValue(regionName, out factories)) {
				foreach (Func<object> factory in factories.ToArray()) region.Add(factory());
			}
		}

		private static IRegionManager FindRegionManager(DependencyObject target) {
			for (DependencyObject current = target; current != null; current = GetParent(current)) {
				IRegionManager regionManager = GetRegionManager(current);
				if (regionManager != null) return regionManager;
			}
			return null;
		}

		private static DependencyObject GetParent(DependencyObject element) {
			DependencyObject parent = LogicalTreeHelper.GetParent(element);
			if ((parent == null) && ((element is Visual) || (element is System.Windows.Media.Media3D.Visual3D))) parent = VisualTreeHelper.GetParent(element);
			return parent;
		}

		private static void OnRegionNamePropertyChanged(DependencyObject target, DependencyPropertyChangedEventArgs e) {
			if (e.NewValue == null) return;
			lock (pendingRegionTargets) pendingRegionTargets.Add(new WeakReference(target));

			// A control placed into the tree later makes its region once it loads
			FrameworkElement element = target as FrameworkElement;
			if (element != null) {
				RoutedEventHandler handler = null;
				handler = (s, args) => {
					element.Loaded -= handler;
					UpdateRegions();
				};
				element.Loaded += handler;
			}
		}

		/// <summary>
		/// The regions of a region manager; looking one up first creates the regions that became ready.
		/// </summary>
		private class RegionCollection : IRegionCollection {

			private readonly RegionManager regionManager;
			private readonly List<IRegion> regions = new List<IRegion>();

			internal RegionCollection(RegionManager regionManager) {
				this.regionManager = regionManager;
			}

			public IRegion this[string regionName] {
				get {
					UpdateRegions();
					IRegion region = this.regions.FirstOrDefault(r => r.Name == regionName);
					if (region == null) throw new KeyNotFoundException(string.Format("The region manager does not contain the region '{0}'.", regionName));
					return region;
				}
			}

			public void Add(IRegion region) {
				if (region == null) throw new ArgumentNullException("region");
				if (region.Name == null) throw new InvalidOperationException("A region needs a name.");
				if (this.regions.Any(r => r.Name == region.Name)) throw new ArgumentException(string.Format("A region named '{0}' is already registered.", region.Name));
				this.regions.Add(region);
				region.RegionManager = this.regionManager;
			}

			public bool ContainsRegionWithName(string regionName) {
				UpdateRegions();
				return this.regions.Any(r => r.Name == regionName);
			}

			public IEnumerator<IRegion> GetEnumerator() {
				UpdateRegions();
				return this.regions.ToList().GetEnumerator();
			}

			IEnumerator IEnumerable.GetEnumerator() {
				return this.GetEnumerator();
			}

		}

	}
}
