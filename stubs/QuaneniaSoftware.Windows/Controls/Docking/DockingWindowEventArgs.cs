// Stand-in for the maker's WPF docking event data (QuaneniaSoftware.Windows.Controls.Docking.DockingWindowEventArgs), which no registry serves.
using System;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// The data of an event about a docking window.
	/// </summary>
	public class DockingWindowEventArgs : EventArgs {

		/// <summary>Initializes a new instance.</summary>
		public DockingWindowEventArgs(DockingWindow window) {
			this.Window = window;
		}

		/// <summary>Gets the window.</summary>
		public DockingWindow Window { get; private set; }

	}
}
