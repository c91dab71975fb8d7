// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.IRegionAdapter, RegionAdapterBase<T> and the ContentControl and ItemsControl adapters (no package source serves Prism 4).
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Microsoft.Practices.Prism.Regions {
	/// <summary>
	/// Creates the region of a control and keeps the control showing the region's views.
	/// </summary>
	public interface IRegionAdapter {

		/// <summary>
		/// Creates a region for a control.
		/// </summary>
		IRegion Initialize(object regionTarget, string regionName);

	}

	/// <summary>
	/// Base for the adapters of one control type.
	/// </summary>
	/// <typeparam name="T">The control type.</typeparam>
	public abstract class RegionAdapterBase<T> : IRegionAdapter where T : class {

		/// <summary>
		/// Creates a region for a control.
		/// </summary>
		public IRegion Initialize(T regionTarget, string regionName) {
			if (regionTarget == null) throw new ArgumentNullException("regionTarget");
			IRegion region = this.CreateRegion();
			region.Name = regionName;
			this.Adapt(region, regionTarget);
			return region;
		}

		IRegion IRegionAdapter.Initialize(object regionTarget, string regionName) {
			T target = regionTarget as T;
			if (target == null) throw new InvalidOperationException(string.Format("The adapter cannot adapt a {0}.", regionTarget.GetType()));
			return this.Initialize(target, regionName);
		}

		/// <summary>
		/// Keeps the control showing the region's views.
		/// </summary>
		protected abstract void Adapt(IRegion region, T regionTarget);

		/// <summary>
		/// Creates the region.
		/// </summary>
		protected abstract IRegion CreateRegion();

	}

	/// <summary>
	/// Shows the active view of a region as a <see cref="ContentControl"/>'s content.
	/// </summary>
	public class ContentControlRegionAdapter : RegionAdapterBase<ContentControl> {

		/// <inheritdoc/>
		protected override void Adapt(IRegion region, ContentControl regionTarget) {
			if ((regionTarget.Content != null) || (BindingOperationsHelper.IsBound(regionTarget, ContentControl.ContentProperty)))
				throw new InvalidOperationException("A ContentControl that hosts a region must have no content of its own.");

			region.ActiveViews.CollectionChanged += (s, e) => regionTarget.Content = region.ActiveViews.FirstOrDefault();
			region.Views.CollectionChanged += (s, e) => {
				// A view added while none is active becomes the active one.
				if ((e.Action == NotifyCollectionChangedAction.Add) && !region.ActiveViews.Any()) region.Activate(e.NewItems[0]);
			};
		}

		/// <inheritdoc/>
		protected override IRegion CreateRegion() {
			return new SingleActiveRegion();
		}

	}

	/// <summary>
	/// Shows the views of a region as an <see cref="ItemsControl"/>'s items.
	/// </summary>
	public class ItemsControlRegionAdapter : RegionAdapterBase<ItemsControl> {

		/// <inheritdoc/>
		protected override void Adapt(IRegion region, ItemsControl regionTarget) {
			if ((regionTarget.Items.Count > 0) || (regionTarget.ItemsSource != null))
				throw new InvalidOperationException("An ItemsControl that hosts a region must have no items of its own.");
			regionTarget.ItemsSource = region.Views;
		}

		/// <inheritdoc/>
		protected override IRegion CreateRegion() {
			return new AllActiveRegion();
		}

	}

	internal static class BindingOperationsHelper {

		internal static bool IsBound(DependencyObject target, DependencyProperty property) {
			return System.Windows.Data.BindingOperations.GetBindingExpressionBase(target, property) != null;
		}

	}
}
