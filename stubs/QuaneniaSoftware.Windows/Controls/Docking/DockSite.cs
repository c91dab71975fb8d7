// Stand-in for the maker's WPF dock site (QuaneniaSoftware.Windows.Controls.Docking.DockSite and TabbedMdiHost), which no
// registry serves: tool windows sit in collapsible panes on the sides, documents in the tabs of the MDI host in the
// middle, and the dock site's own content shows there while no document is open.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// The open documents of a dock site.
	/// </summary>
	public class DockingWindowCollection : ReadOnlyObservableCollection<DockingWindow> {

		internal DockingWindowCollection(ObservableCollection<DockingWindow> list) : base(list) {}

		/// <summary>
		/// Gets the index of the window of a name, or -1.
		/// </summary>
		public int IndexOf(string name) {
			for (int index = 0; index < this.Count; index++) {
				if (this[index].Name == name) return index;
			}
			return -1;
		}

	}

	/// <summary>
	/// Hosts docking windows: documents in the middle, tool windows on the sides.
	/// </summary>
	[ContentProperty("Content")]
	public class DockSite : Control, IDockTarget {

		private readonly ObservableCollection<DockingWindow> documents = new ObservableCollection<DockingWindow>();
		private readonly ObservableCollection<DockingWindow> toolWindows = new ObservableCollection<DockingWindow>();
		private readonly Dictionary<ToolWindow, Expander> toolWindowPanes = new Dictionary<ToolWindow, Expander>();
		private readonly DockPanel rootPanel = new DockPanel { LastChildFill = true };
		private readonly ContentPresenter contentPresenter = new ContentPresenter();
		private readonly TabbedMdiHost mdiHost;
		private DockingWindow activeWindow;

		/// <summary>Identifies the <see cref="Content"/> property.</summary>
		public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(DockSite),
			new PropertyMetadata(null, (d, e) => ((DockSite)d).OnContentChanged(e.OldValue, e.NewValue)));

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		public DockSite() {
			this.Documents = new DockingWindowCollection(this.documents);
			this.ToolWindows = new DockingWindowCollection(this.toolWindows);
			this.mdiHost = new TabbedMdiHost(this);

			var workspace = new Grid();
			workspace.Children.Add(this.contentPresenter);
			workspace.Children.Add(this.mdiHost);
			this.rootPanel.Children.Add(workspace);
			this.AddVisualChild(this.rootPanel);
			this.UpdateWorkspace();
		}

		/// <summary>Gets or sets the content shown while no document is open.</summary>
		public object Content {
			get { return this.GetValue(ContentProperty); }
			set { this.SetValue(ContentProperty, value); }
		}

		/// <summary>Gets the open documents.</summary>
		public DockingWindowCollection Documents { get; private set; }

		/// <summary>Gets the open tool windows.</summary>
		public DockingWindowCollection ToolWindows { get; private set; }

		/// <summary>Gets the MDI host that shows the documents.</summary>
		public object MdiHost {
			get { return this.mdiHost; }
		}

		/// <summary>Gets the active window, if any.</summary>
		public DockingWindow ActiveWindow {
			get { return this.activeWindow; }
		}

		DockSite IDockTarget.DockSite {
			get { return this; }
		}

		/// <summary>Occurs when a window opens.</summary>
		public event EventHandler<DockingWindowEventArgs> WindowOpened;

		/// <summary>Occurs when a window closes.</summary>
		public event EventHandler<DockingWindowEventArgs> WindowClosed;

		/// <summary>Occurs when a window becomes the active window.</summary>
		public event EventHandler<DockingWindowEventArgs> WindowActivated;

		/// <summary>Raises <see cref="WindowOpened"/>.</summary>
		protected virtual void OnWindowOpened(DockingWindowEventArgs e) {
			var handler = this.WindowOpened;
			if (handler != null) handler(this, e);
		}

		/// <summary>Raises <see cref="WindowClosed"/>.</summary>
		protected virtual void OnWindowClosed(DockingWindowEventArgs e) {
			var handler = this.WindowClosed;
			if (handler != null) handler(this, e);
		}

		/// <summary>Raises <see cref="WindowActivated"/>.</summary>
		protected virtual void OnWindowActivated(DockingWindowEventArgs e) {
			var handler = this.WindowActivated;
			if (handler != null) handler(this, e);
		}

		internal void OpenDocument(DocumentWindow window) {
			window.IsOpen = true;
			this.documents.Add(window);
			this.mdiHost.AddWindow(window);
			this.UpdateWorkspace();
			this.OnWindowOpened(new DockingWindowEventArgs(window));
		}

		internal void OpenToolWindow(ToolWindow window, Direction direction) {
			window.IsOpen = true;
			window.DockDirection = direction;
			window.IsAutoHidden = false;
			var pane = new Expander { Header = window.Title, Content = window, IsExpanded = true, ExpandDirection = ToExpandDirection(direction) };
			pane.SetBinding(HeaderedContentControl.HeaderProperty, new System.Windows.Data.Binding("Title") { Source = window });
			DockPanel.SetDock(pane, ToDock(direction));
			this.toolWindowPanes[window] = pane;
			// Docked panes go before the workspace, which fills what is left
			this.rootPanel.Children.Insert(this.rootPanel.Children.Count - 1, pane);
			this.toolWindows.Add(window);
			this.OnWindowOpened(new DockingWindowEventArgs(window));
		}

		internal void MoveToolWindow(ToolWindow window, Direction direction) {
			Expander pane;
			if (!this.toolWindowPanes.TryGetValue(window, out pane)) return;
			window.DockDirection = direction;
			pane.ExpandDirection = ToExpandDirection(direction);
			DockPanel.SetDock(pane, ToDock(direction));
		}

		internal void SetAutoHidden(ToolWindow window, bool isAutoHidden) {
			Expander pane;
			if (!this.toolWindowPanes.TryGetValue(window, out pane)) return;
			window.IsAutoHidden = isAutoHidden;
			pane.IsExpanded = !isAutoHidden;
		}

		internal void CloseWindow(DockingWindow window) {
			if (!window.IsOpen) return;
			if (this.activeWindow == window) this.SetActiveWindow(null, false);
			window.IsOpen = false;
			window.IsSelected = false;

			var toolWindow = window as ToolWindow;
			Expander pane;
			if ((toolWindow != null) && this.toolWindowPanes.TryGetValue(toolWindow, out pane)) {
				pane.Content = null;
				this.rootPanel.Children.Remove(pane);
				this.toolWindowPanes.Remove(toolWindow);
				this.toolWindows.Remove(window);
			}
			else {
				this.mdiHost.RemoveWindow(window);
				this.documents.Remove(window);
				this.UpdateWorkspace();
			}
			this.OnWindowClosed(new DockingWindowEventArgs(window));
		}

		internal void SetActiveWindow(DockingWindow window, bool focus) {
			if (window != null) {
				var toolWindow = window as ToolWindow;
				Expander pane;
				if ((toolWindow != null) && this.toolWindowPanes.TryGetValue(toolWindow, out pane)) pane.IsExpanded = true;
				else this.mdiHost.SelectWindow(window);
				window.IsSelected = true;
			}

			if (this.activeWindow != window) {
				DockingWindow oldWindow = this.activeWindow;
				this.activeWindow = window;
				if (oldWindow != null) oldWindow.IsActive = false;
				if (window != null) {
					window.IsActive = true;
					this.OnWindowActivated(new DockingWindowEventArgs(window));
				}
			}

			if (focus && (window != null)) {
				window.Focus();
				window.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.First));
			}
		}

		private void UpdateWorkspace() {
			bool hasDocuments = this.documents.Count > 0;
			this.mdiHost.Visibility = hasDocuments ? Visibility.Visible : Visibility.Collapsed;
			this.contentPresenter.Visibility = hasDocuments ? Visibility.Collapsed : Visibility.Visible;
		}

		private void OnContentChanged(object oldContent, object newContent) {
			if (oldContent != null) this.RemoveLogicalChild(oldContent);
			this.contentPresenter.Content = newContent;
			if (newContent != null) this.AddLogicalChild(newContent);
		}

		private static Dock ToDock(Direction direction) {
			switch (direction) {
				case Direction.Left: return Dock.Left;
				case Direction.Top: return Dock.Top;
				case Direction.Bottom: return Dock.Bottom;
				default: return Dock.Right;
			}
		}

		private static ExpandDirection ToExpandDirection(Direction direction) {
			switch (direction) {
				case Direction.Left: return ExpandDirection.Right;
				case Direction.Top: return ExpandDirection.Down;
				case Direction.Bottom: return ExpandDirection.Up;
				default: return ExpandDirection.Left;
			}
		}

		/// <inheritdoc/>
		protected override IEnumerator LogicalChildren {
			get { return (this.Content != null ? new[] { this.Content } : new object[0]).GetEnumerator(); }
		}

		/// <inheritdoc/>
		protected override int VisualChildrenCount {
			get { return 1; }
		}

		/// <inheritdoc/>
		protected override Visual GetVisualChild(int index) {
			if (index != 0) throw new ArgumentOutOfRangeException("index");
			return this.rootPanel;
		}

		/// <inheritdoc/>
		protected override Size MeasureOverride(Size constraint) {
			this.rootPanel.Measure(constraint);
			return this.rootPanel.DesiredSize;
		}

		/// <inheritdoc/>
		protected override Size ArrangeOverride(Size arrangeBounds) {
			this.rootPanel.Arrange(new Rect(arrangeBounds));
			return arrangeBounds;
		}

	}

	/// <summary>
	/// Shows the documents of a dock site as tabs.
	/// </summary>
	public class TabbedMdiHost : TabControl {

		private readonly DockSite dockSite;
		private readonly Dictionary<DockingWindow, TabItem> tabs = new Dictionary<DockingWindow, TabItem>();

		internal TabbedMdiHost(DockSite dockSite) {
			this.dockSite = dockSite;
		}

		/// <summary>
		/// Gets the document shown in front.
		/// </summary>
		public DockingWindow PrimaryWindow {
			get {
				var tab = this.SelectedItem as TabItem;
				return (tab != null) ? tab.Content as DockingWindow : null;
			}
		}

		internal void AddWindow(DockingWindow window) {
			var tab = new TabItem { Content = window };
			tab.SetBinding(HeaderedContentControl.HeaderProperty, new System.Windows.Data.Binding("Title") { Source = window });
			this.tabs[window] = tab;
			this.Items.Add(tab);
		}

		internal void RemoveWindow(DockingWindow window) {
			TabItem tab;
			if (!this.tabs.TryGetValue(window, out tab)) return;
			this.tabs.Remove(window);
			this.Items.Remove(tab);
			tab.Content = null;
		}

		internal void SelectWindow(DockingWindow window) {
			TabItem tab;
			if (this.tabs.TryGetValue(window, out tab)) this.SelectedItem = tab;
		}

		/// <inheritdoc/>
		protected override void OnSelectionChanged(SelectionChangedEventArgs e) {
			base.OnSelectionChanged(e);
			foreach (TabItem tab in e.RemovedItems.OfType<TabItem>()) {
				var window = tab.Content as DockingWindow;
				if (window != null) window.IsSelected = false;
			}
			// Choosing a tab makes its document the active window
			DockingWindow primaryWindow = this.PrimaryWindow;
			if ((primaryWindow != null) && (e.AddedItems.Count > 0)) this.dockSite.SetActiveWindow(primaryWindow, false);
		}

	}
}
