namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Automation.Peers {
	/// <summary>
	/// Exposes SyntaxEditor types to UI Automation.
	/// </summary>
	public class SyntaxEditorAutomationPeer : Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer {

		public SyntaxEditorAutomationPeer(Windows.UI.Xaml.FrameworkElement owner) : base(owner) { }

		/// <summary>
		/// Gets the control type for the element that is associated with the <see cref="QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor"/>.
		/// </summary>
		/// <returns>
		/// The control type.
		/// </returns>
		protected override Windows.UI.Xaml.Automation.Peers.AutomationControlType GetAutomationControlTypeCore() {
			// The outer control is a Pane, and the inner view exposes the Edit type.
			return Windows.UI.Xaml.Automation.Peers.AutomationControlType.Pane;
		}
	}
}
