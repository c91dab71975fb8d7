using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;

namespace QuaneniaSoftware.UI.Xaml.Input {

	/// <summary>
	/// Provides data for the pointer events of an <see cref="InputAdapter"/>.
	/// </summary>
	public class InputPointerEventArgs : EventArgs {

		/// <summary>
		/// Initializes a new instance of the <see cref="InputPointerEventArgs"/> class.
		/// </summary>
		/// <param name="e">The platform event data.</param>
		internal InputPointerEventArgs(PointerRoutedEventArgs e) {
			this.PlatformArgs = e;
		}

		/// <summary>
		/// Returns the pointer position relative to the specified element.
		/// </summary>
		/// <param name="relativeTo">The element to which the position is relative; or <see langword="null"/> for the window.</param>
		/// <returns>The pointer position.</returns>
		public Point GetPosition(UIElement relativeTo) {
			return this.PlatformArgs.GetCurrentPoint(relativeTo).Position;
		}

		/// <summary>
		/// Gets or sets whether the event is handled.
		/// </summary>
		public bool Handled {
			get { return this.PlatformArgs.Handled; }
			set { this.PlatformArgs.Handled = value; }
		}

		/// <summary>
		/// Gets the platform event data.
		/// </summary>
		internal PointerRoutedEventArgs PlatformArgs { get; private set; }

	}

}
