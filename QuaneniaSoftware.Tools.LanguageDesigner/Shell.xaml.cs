using System;
using System.ComponentModel;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels;
using QuaneniaSoftware.Windows.Controls.Ribbon;
using Microsoft.Practices.Prism.Events;
using Unity;
using System.Windows;
using System.Windows.Input;
using QuaneniaSoftware.Properties;
using QuaneniaSoftware.Windows.Themes;
using Key = System.Windows.Input.Key;

namespace QuaneniaSoftware.Tools.LanguageDesigner {
	/// <summary>
	/// Interaction logic for Shell.xaml
	/// </summary>
	public partial class Shell : RibbonWindow {

		private IUnityContainer container;

		#region Constructor
		public Shell(IUnityContainer container) {
			this.container = container;

			// Restore previous window RestoreBounds while ensuring a minimum height/width
			var mainWindowBounds = Settings.Default.MainWindowBounds;
			// Floors of 200 by 150 keep a zero or tiny saved size from opening an unusable window.
			Width = Math.Max(200, mainWindowBounds.Width);
			Height = Math.Max(150, mainWindowBounds.Height);

			// Window state
			this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
			this.WindowState = Settings.Default.MainWindowState;

			// Theme
			ThemeManager.CurrentTheme = Settings.Default.Theme;

			// Size, state and theme are applied before the XAML loads so the first layout already
			// uses them.
			InitializeComponent();

			// Setup debug commands inputbindings
			InitializeInputBindings();
		}
		#endregion

		#region InitializeInputBindings
		/// <summary>
		/// Creates debug keyboard shortcuts
		/// </summary>
		private void InitializeInputBindings() {
			// These bindings sit on the window, so the shortcuts work wherever focus is inside it.
			this.InputBindings.Add(new KeyBinding(Commands.DebuggerShowNext, new KeyGesture(Key.Multiply, ModifierKeys.Alt)));
			this.InputBindings.Add(new KeyBinding(Commands.DebuggerStart, new KeyGesture(Key.F5)));
			this.InputBindings.Add(new KeyBinding(Commands.DebuggerStop, new KeyGesture(Key.F5, ModifierKeys.Shift)));
			this.InputBindings.Add(new KeyBinding(Commands.DebuggerStepInto, new KeyGesture(Key.F11)));
			this.InputBindings.Add(new KeyBinding(Commands.DebuggerStepOver, new KeyGesture(Key.F10)));
			this.InputBindings.Add(new KeyBinding(Commands.DebuggerStepOut, new KeyGesture(Key.F11, ModifierKeys.Shift)));
			this.InputBindings.Add(new KeyBinding(Commands.DebuggerToggleBreakpoint, new KeyGesture(Key.F9)));
		}
		#endregion

		/// <summary>
		/// Called when the window is closing.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected override void OnClosing(CancelEventArgs e)
		{
			// The base handler runs first and the project check runs even if it already set
			// Cancel, so an earlier cancel is kept but the prompt may still show.
			base.OnClosing(e);

			var vm = container.Resolve<RibbonViewModel>();
			// A false answer cancels the close and returns before the shutdown event is published,
			// so subscribers never see a shutdown that did not happen.
			if ((vm != null) && (!vm.ValidateCloseLanguageProject())) {
				e.Cancel = true;
				return;
			}

			var eventaggregator = container.Resolve<IEventAggregator>();
			AppShutdownEvent evt = eventaggregator.GetEvent<AppShutdownEvent>();
			evt.Publish(null);

			// Settings are written only after the close has passed validation and the shutdown
			// event has gone out, so a cancelled close leaves the stored settings unsaved.
			Settings.Default.Save();
		}

		/// <summary>
		/// Called when the location of the window has changed.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLocationChanged(EventArgs e) {
			base.OnLocationChanged(e);

			if (WindowState == WindowState.Normal) {
				// Bounds are stored only in the normal state, so maximizing or minimizing keeps
				// the last restorable size and position rather than the full-screen ones.
				Settings.Default.MainWindowBounds = new Rect(this.Left, this.Top, this.Width, this.Height);
			}
		}

		/// <summary>
		/// Called before a key-up event is raised.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPreviewKeyUp(KeyEventArgs e) {
			// Prevent the main menu from receiving focus
			if ((Keyboard.Modifiers == ModifierKeys.None) && (e.SystemKey == Key.F10)) e.Handled = true;

			base.OnPreviewKeyUp(e);
		}

		/// <summary>
		/// The size of this element has changed in layout. This is called when the final rendered
		/// size is determined, which may happen without a call to Measure in the case where
		/// only the arrangement size changes (which does not invalidate measurement). Sets
		/// the bounds which will be cached to file
		/// </summary>
		/// <param name="sizeInfo"></param>
		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo) {
			base.OnRenderSizeChanged(sizeInfo);

			if (WindowState == WindowState.Normal) {
				// Same rule as for location: a resize while maximized leaves the saved normal
				// bounds untouched.
				Settings.Default.MainWindowBounds = new Rect(this.Left, this.Top, this.Width, this.Height);
			}
		}

		/// <summary>
		/// Handles the change of window state and stores state in settings
		/// </summary>
		/// <param name="e"></param>
		protected override void OnStateChanged(EventArgs e) {
			base.OnStateChanged(e);

			// Minimized is left out, so the window never starts minimized; it reopens in the last
			// normal or maximized state.
			switch (this.WindowState) {
				case WindowState.Maximized:
				case WindowState.Normal:
					Settings.Default.MainWindowState = this.WindowState;
					break;
			}
		}
	}
}
