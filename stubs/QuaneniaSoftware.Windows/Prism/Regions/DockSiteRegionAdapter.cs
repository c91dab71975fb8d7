// Stand-in for the maker's Prism region adapter for its dock site (QuaneniaSoftware.Windows.Prism.Regions.DockSiteRegionAdapter),
// which no registry serves: the views of the region are the dock site's windows.
using System.Collections.Specialized;
using System.Linq;
using Microsoft.Practices.Prism.Regions;
using QuaneniaSoftware.Windows.Controls.Docking;

namespace QuaneniaSoftware.Windows.Prism.Regions {
	/// <summary>
	/// Makes a region of a <see cref="DockSite"/>: an added view opens as a window, an activated one is activated, a removed one
	/// closes, and a window closed or activated in the dock site leaves or becomes active in the region.
	/// </summary>
	public class DockSiteRegionAdapter : RegionAdapterBase<DockSite> {

		/// <inheritdoc/>
		protected override void Adapt(IRegion region, DockSite regionTarget) {
			region.Views.CollectionChanged += (s, e) => {
				if (e.Action == NotifyCollectionChangedAction.Add) {
					foreach (DockingWindow window in e.NewItems.OfType<DockingWindow>()) window.Open();
				}
				else if ((e.Action == NotifyCollectionChangedAction.Remove) || (e.Action == NotifyCollectionChangedAction.Replace)) {
					foreach (DockingWindow window in e.OldItems.OfType<DockingWindow>()) window.Close();
				}
			};
			region.ActiveViews.CollectionChanged += (s, e) => {
				if (e.Action == NotifyCollectionChangedAction.Add) {
					foreach (DockingWindow window in e.NewItems.OfType<DockingWindow>()) {
						if (regionTarget.ActiveWindow != window) window.Activate(true);
					}
				}
			};

			regionTarget.WindowClosed += (s, e) => {
				if (region.Views.Contains(e.Window)) region.Remove(e.Window);
			};
			regionTarget.WindowActivated += (s, e) => {
				// The region follows the dock site: one active view, the active window
				foreach (object view in region.ActiveViews.ToArray()) {
					if (view != e.Window) region.Deactivate(view);
				}
				if (region.Views.Contains(e.Window) && !region.ActiveViews.Contains(e.Window)) region.Activate(e.Window);
			};
		}

		/// <inheritdoc/>
		protected override IRegion CreateRegion() {
			return new Region();
		}

	}
}
