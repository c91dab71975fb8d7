using Windows.UI.Xaml.Automation.Peers;

namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes.Automation.Peers
{
	/// <summary>
	/// Represents a peer that exposes information from <see cref="BarCode"/> classes to UI Automation clients.
	/// </summary>
	public class BarCodeAutomationPeer : FrameworkElementAutomationPeer
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="BarCodeAutomationPeer"/> class.
		/// </summary>
		/// <param name="owner">The owner that is being peered.</param>
		public BarCodeAutomationPeer(Windows.UI.Xaml.FrameworkElement owner)
			: base(owner)
		{
		}

		/// <summary>
		/// Gets the type of UI Automation peer.
		/// </summary>
		/// <returns>The <see cref="AutomationControlType"/> constant for this peer.</returns>
		protected override AutomationControlType GetAutomationControlTypeCore()
		{
			// Custom is reported because no built-in control type describes a drawn bar code.
			return AutomationControlType.Custom;
		}

		/// <summary>
		/// Gets the class information for the owner of the peer.
		/// </summary>
		/// <returns>The class name for the peer.</returns>
		protected override string GetClassNameCore()
		{
			// The runtime type name is used, so derived controls report their own class name
			// rather than the owner's base type.
			return this.Owner.GetType().Name;
		}

		/// <summary>
		/// Gets the text label for the <see cref="BarCode"/> that is associated with this peer.
		/// </summary>
		/// <returns>The text label.</returns>
		protected override string GetNameCore()
		{
			// Any other owner type, or a bar code with no symbology, falls back to the default
			// name instead of failing.
			var barCode = this.Owner as BarCode;
			if ((barCode != null) && (barCode.Symbology != null))
				return barCode.Symbology.Value;
			return base.GetNameCore();
		}
	}
}
