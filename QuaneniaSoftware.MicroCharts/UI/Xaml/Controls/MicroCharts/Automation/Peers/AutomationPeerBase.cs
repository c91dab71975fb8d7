using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation.Peers;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Automation.Peers {

	/// <summary>
	/// Exposes a micro chart control to UI automation; the chart's type names its class.
	/// </summary>
	/// <typeparam name="T">The type of the control.</typeparam>
	public class AutomationPeerBase<T> : FrameworkElementAutomationPeer where T : FrameworkElement {

		/// <summary>
		/// Initializes a new instance of the <see cref="AutomationPeerBase{T}"/> class.
		/// </summary>
		/// <param name="owner">The control that the peer represents.</param>
		public AutomationPeerBase(T owner) : base(owner) {
		}

		/// <summary>
		/// Returns the name of the control's class.
		/// </summary>
		/// <returns>The simple name of <typeparamref name="T"/>.</returns>
		protected override string GetClassNameCore() {
			return typeof(T).Name;
		}

	}

}
