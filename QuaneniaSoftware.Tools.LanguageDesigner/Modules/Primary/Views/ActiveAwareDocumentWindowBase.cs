using System;
using Microsoft.Practices.Prism;
using QuaneniaSoftware.Windows.Controls.Docking;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views {
	/// <summary>
	/// A document window that tells its view model when it becomes or stops being the active window.
	/// </summary>
	public class ActiveAwareDocumentWindowBase : DocumentWindow, IActiveAware {

		/// <summary>
		/// Occurs when the value of the <see cref="DockingWindow.IsActive"/> property changes.
		/// </summary>
		public event EventHandler IsActiveChanged;

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="dockSite">The <see cref="DockSite"/> instance to which this view belongs.</param>
		public ActiveAwareDocumentWindowBase(DockSite dockSite) : base(dockSite) {}

		bool IActiveAware.IsActive {
			get { return this.IsActive; }
			set {
				// Activation is what makes a docking window active; it cannot be made inactive directly
				if (value) this.Activate(false);
			}
		}

		/// <summary>
		/// Occurs when the value of the <see cref="DockingWindow.IsActive"/> property changes.
		/// </summary>
		protected override void OnIsActiveChanged() {
			base.OnIsActiveChanged();
			var handler = this.IsActiveChanged;
			if (handler != null) handler(this, EventArgs.Empty);
		}

	}
}
