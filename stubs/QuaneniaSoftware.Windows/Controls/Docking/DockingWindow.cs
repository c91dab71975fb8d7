// Stand-in for the maker's WPF docking windows (QuaneniaSoftware.Windows.Controls.Docking.DockingWindow, DocumentWindow,
// ToolWindow), which no registry serves: content controls that a DockSite shows as document tabs or as tool panes.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// A window hosted by a <see cref="DockSite"/>.
	/// </summary>
	public abstract class DockingWindow : ContentControl {

		/// <summary>Identifies the <see cref="Title"/> property.</summary>
		public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(DockingWindow), new PropertyMetadata(null));

		/// <summary>Identifies the <see cref="ImageSource"/> property.</summary>
		public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(DockingWindow), new PropertyMetadata(null));

		/// <summary>Identifies the <see cref="IsActive"/> property.</summary>
		public static readonly DependencyProperty IsActiveProperty = DependencyProperty.Register("IsActive", typeof(bool), typeof(DockingWindow),
			new PropertyMetadata(false, (d, e) => ((DockingWindow)d).OnIsActiveChanged()));

		/// <summary>Identifies the <see cref="IsSelected"/> property.</summary>
		public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), typeof(DockingWindow), new PropertyMetadata(false));

		/// <summary>Identifies the <see cref="CanClose"/> property.</summary>
		public static readonly DependencyProperty CanCloseProperty = DependencyProperty.Register("CanClose", typeof(bool?), typeof(DockingWindow), new PropertyMetadata(null));

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="dockSite">The dock site that hosts the window.</param>
		protected DockingWindow(DockSite dockSite) : this() {
			if (dockSite == null) throw new ArgumentNullException("dockSite");
			this.DockSite = dockSite;
		}

		/// <summary>
		/// Initializes a new instance that belongs to no dock site yet (as XAML creates it).
		/// </summary>
		protected DockingWindow() {
			this.Focusable = false;
			// A click inside the window makes it the active one
			this.AddHandler(UIElement.PreviewMouseDownEvent, new MouseButtonEventHandler((s, e) => { if (this.IsOpen) this.DockSite.SetActiveWindow(this, false); }), true);
		}

		/// <summary>Gets the dock site that hosts the window.</summary>
		public DockSite DockSite { get; private set; }

		/// <summary>Gets or sets the title.</summary>
		public string Title {
			get { return (string)this.GetValue(TitleProperty); }
			set { this.SetValue(TitleProperty, value); }
		}

		/// <summary>Gets or sets the image.</summary>
		public ImageSource ImageSource {
			get { return (ImageSource)this.GetValue(ImageSourceProperty); }
			set { this.SetValue(ImageSourceProperty, value); }
		}

		/// <summary>Gets whether the window is the active window of its dock site.</summary>
		public bool IsActive {
			get { return (bool)this.GetValue(IsActiveProperty); }
			internal set { this.SetValue(IsActiveProperty, value); }
		}

		/// <summary>Gets whether the window is the one shown in its container.</summary>
		public bool IsSelected {
			get { return (bool)this.GetValue(IsSelectedProperty); }
			internal set { this.SetValue(IsSelectedProperty, value); }
		}

		/// <summary>Gets or sets whether the window can be closed; <c>null</c> takes the dock site's setting.</summary>
		public bool? CanClose {
			get { return (bool?)this.GetValue(CanCloseProperty); }
			set { this.SetValue(CanCloseProperty, value); }
		}

		/// <summary>Gets whether the window can be closed, resolved against the dock site.</summary>
		public bool CanCloseResolved {
			get { return this.CanClose ?? true; }
		}

		/// <summary>Gets whether the window is open in its dock site.</summary>
		public bool IsOpen { get; internal set; }

		/// <summary>
		/// Opens the window if needed, shows it and makes it the active window.
		/// </summary>
		/// <param name="focus">Whether the window takes the keyboard focus.</param>
		public void Activate(bool focus) {
			if (!this.IsOpen) this.Open();
			this.DockSite.SetActiveWindow(this, focus);
		}

		/// <summary>
		/// Activates the window and gives it the focus.
		/// </summary>
		public void Activate() {
			this.Activate(true);
		}

		/// <summary>
		/// Opens the window in its dock site.
		/// </summary>
		public abstract void Open();

		/// <summary>
		/// Closes the window.
		/// </summary>
		public void Close() {
			if (this.IsOpen) this.DockSite.CloseWindow(this);
		}

		/// <summary>
		/// Called when <see cref="IsActive"/> changes.
		/// </summary>
		protected virtual void OnIsActiveChanged() {}

	}

	/// <summary>
	/// A document, shown as a tab of the dock site's MDI host.
	/// </summary>
	public class DocumentWindow : DockingWindow {

		/// <summary>Identifies the <see cref="IsReadOnly"/> property.</summary>
		public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(DocumentWindow), new PropertyMetadata(false));

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		public DocumentWindow(DockSite dockSite) : base(dockSite) {}

		/// <summary>
		/// Initializes a new instance that belongs to no dock site yet (as XAML creates it).
		/// </summary>
		public DocumentWindow() {}

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="dockSite">The dock site.</param>
		/// <param name="name">The window's name, by which <see cref="DockSite.Documents"/> finds it.</param>
		/// <param name="title">The title.</param>
		/// <param name="imageSource">The image.</param>
		/// <param name="content">The content.</param>
		public DocumentWindow(DockSite dockSite, string name, string title, ImageSource imageSource, object content) : base(dockSite) {
			this.Name = name;
			this.Title = title;
			this.ImageSource = imageSource;
			this.Content = content;
		}

		/// <summary>Gets or sets whether the document is read-only.</summary>
		public bool IsReadOnly {
			get { return (bool)this.GetValue(IsReadOnlyProperty); }
			set { this.SetValue(IsReadOnlyProperty, value); }
		}

		/// <summary>
		/// Opens the window as a document tab.
		/// </summary>
		public override void Open() {
			if (!this.IsOpen) this.DockSite.OpenDocument(this);
		}

	}

	/// <summary>
	/// A tool pane, docked to a side of the dock site.
	/// </summary>
	public class ToolWindow : DockingWindow {

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		public ToolWindow(DockSite dockSite) : base(dockSite) {}

		/// <summary>
		/// Initializes a new instance that belongs to no dock site yet (as XAML creates it).
		/// </summary>
		public ToolWindow() {}

		/// <summary>Gets the side the window is docked to.</summary>
		public Direction DockDirection { get; internal set; } = Direction.Right;

		/// <summary>Gets whether the window is collapsed to its title.</summary>
		public bool IsAutoHidden { get; internal set; }

		/// <summary>
		/// Opens the window docked to its side.
		/// </summary>
		public override void Open() {
			if (!this.IsOpen) this.DockSite.OpenToolWindow(this, this.DockDirection);
		}

		/// <summary>
		/// Docks the window to a side of a target.
		/// </summary>
		public void Dock(IDockTarget target, Direction direction) {
			if (target == null) throw new ArgumentNullException("target");
			// An open window moves to the new side; it is not closed and reopened
			if (this.IsOpen) this.DockSite.MoveToolWindow(this, direction);
			else target.DockSite.OpenToolWindow(this, direction);
		}

		/// <summary>
		/// Collapses the window to its title until it is activated.
		/// </summary>
		public void AutoHide() {
			if (!this.IsOpen) this.Open();
			this.DockSite.SetAutoHidden(this, true);
		}

	}
}
