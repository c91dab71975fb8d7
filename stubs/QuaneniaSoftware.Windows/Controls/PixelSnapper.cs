// Stand-in for the maker's WPF PixelSnapper (QuaneniaSoftware.Windows.Controls.PixelSnapper), which no registry serves:
// a decorator that lays its child out on whole device pixels.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace QuaneniaSoftware.Windows.Controls {
	/// <summary>
	/// Lays its child out on whole device pixels.
	/// </summary>
	[ContentProperty("Child")]
	public class PixelSnapper : Decorator {

		/// <summary>Initializes a new instance.</summary>
		public PixelSnapper() {
			this.UseLayoutRounding = true;
			this.SnapsToDevicePixels = true;
		}

	}
}
