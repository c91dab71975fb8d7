using System;
using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Unity;
using QuaneniaSoftware.Windows.Controls.Docking;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels {

	/// <summary>
	/// Implements a base class for a view model that contains a <b>DockingWindow</b>.
	/// </summary>
	/// <typeparam name="T">The type of object this class wraps.</typeparam>
	public abstract class DockingWindowViewModelBase<T> : ViewModelBase<T>, IDockingWindowViewModel, ISelectionContextProvider where T : DockingWindow {

		private System.Collections.IEnumerable	selectedObjects;

		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		/// <param name="container">The <see cref="IUnityContainer"/> to use.</param>
		/// <param name="view">The view.</param>
		protected DockingWindowViewModelBase(IUnityContainer container, T view) : base(container, view) {
			// The activation hook is only wired when the view implements IActiveAware.
			// OnViewIsActiveChanged casts to that interface without a check.
			var activeAwareView = view as IActiveAware;
			if (null != activeAwareView) {
				// The lambda keeps this view model referenced by the view for the view's lifetime.
				activeAwareView.IsActiveChanged += (s, e) => this.OnViewIsActiveChanged();
			}
		}

		/// <summary>
		/// Activates the window.
		/// </summary>
		/// <param name="focus">Indicates whether the window should gain focus.</param>
		public void Activate(bool focus) {
			// The view is added to the region before it is activated, because activating a view
			// that is not in the region has nothing to act on.
			this.Open();
			if (focus) {
				// With focus, region activation brings the window forward. Without focus, the
				// DockingWindow is activated directly with focus false.
				var region = RegionManager.Regions["DockSiteRegion"];
				region.Activate(View);
			} else View.Activate(false);
		}

		/// <summary>
		/// Activates the current <see cref="ISelectionContextPresenter"/>.
		/// </summary>
		/// <param name="takeFocus">Indicates whether the presenter should gain focus.</param>
		public void ActivateCurrentSelectionContextPresenter(bool takeFocus) {
			var eventAggregator = this.Container.Resolve<IEventAggregator>();
			var payload = new ActivateSelectionContextPresenterPayload();
			payload.TakeFocus = takeFocus;
			eventAggregator.GetEvent<ActivateSelectionContextPresenter>().Publish(payload);
		}

		/// <summary>
		/// Automatically hides the window if it's a <see cref="ToolWindow"/>.
		/// </summary>
		public void AutoHide() {
			var toolWindow = this.View as ToolWindow;
			if (toolWindow != null) {
				toolWindow.AutoHide();
			}
		}

		/// <summary>
		/// Closes the window.
		/// </summary>
		public void Close() {
			var region = RegionManager.Regions["DockSiteRegion"];
			// The view is only removed when it is present in the region.
			if (this.IsOpen) region.Remove(this.View);
		}

		/// <summary>
		/// Docks a <see cref="T:ToolWindow"/> to a parent docking target.
		/// </summary>
		/// <param name="target">The target to dock to.</param>
		/// <param name="direction">The location relative to the target that the tab window will be docked to.</param>
		public void Dock(IDockTarget target, Direction direction) {
			var toolWindow = this.View as ToolWindow;
			if (toolWindow != null) {
				var region = RegionManager.Regions["DockSiteRegion"];
				// The view must be in the region before it is docked. Adding it only when it is
				// missing avoids adding it twice.
				if (!this.IsOpen) region.Add(this.View, this.ViewName);
				toolWindow.Dock(target, direction);
			}
		}

		/// <summary>
		/// Gets whether the window is open.
		/// </summary>
		public bool IsOpen {
			get {
				var region = RegionManager.Regions["DockSiteRegion"];
				// Open state is read from the region's views each time; no flag is stored.
				return region.Views.Contains(this.View);
			}
		}

		/// <summary>
		/// Called when the <see cref="SelectedObjects"/> property changes.
		/// </summary>
		protected virtual void OnSelectedObjectsChanged() {
			// The handler is copied to a local before the null check, so an unsubscribe in between
			// cannot cause a null call.
			var e = this.SelectedObjectsChanged;
			if (null != e) e(this, EventArgs.Empty);
		}

		/// <summary>
		/// Called when the <see cref="View"/> instance's <see cref="IActiveAware.IsActive"/> property changes.
		/// </summary>
		protected virtual void OnViewIsActiveChanged() {
			var isActive = ((IActiveAware)this.View).IsActive;
			// Only activation is published, so the most recently activated pane becomes the
			// selection provider. Deactivation publishes nothing.
			if (isActive) {
				var eventAggregator = this.Container.Resolve<IEventAggregator>();
				eventAggregator.GetEvent<SelectionContextProviderChangedEvent>().Publish(this);
			}
		}

		/// <summary>
		/// Opens the window.
		/// </summary>
		public void Open() {
			var region = RegionManager.Regions["DockSiteRegion"];
			// The ViewName guard keeps Open from adding the view to the region twice.
			if (!this.IsOpen) region.Add(this.View, this.ViewName);
		}

		/// <summary>
		/// Occurs when the <see cref="SelectedObjects"/> property changes.
		/// </summary>
		public event EventHandler<EventArgs> SelectedObjectsChanged;

		/// <summary>
		/// Gets the <see cref="IEnumerable{T}"/> of the selected objects that support the window
		/// and it's view model.
		/// </summary>
		public System.Collections.IEnumerable SelectedObjects {
			get {
				return this.selectedObjects;
			}
			protected set {
				// The comparison is by reference, so a new enumerable with the same items still
				// raises the change event.
				if (this.selectedObjects == value) return;
				this.selectedObjects = value;
				this.OnSelectedObjectsChanged();
			}
		}

		/// <summary>
		/// Gets the view's name.
		/// </summary>
		protected abstract string ViewName { get; }

	}
}
