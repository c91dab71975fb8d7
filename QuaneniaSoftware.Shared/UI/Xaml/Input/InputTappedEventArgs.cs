using System;
using Windows.UI.Xaml.Input;

namespace QuaneniaSoftware.UI.Xaml.Input {

	/// <summary>
	/// Provides data for the tapped event of an <see cref="InputAdapter"/>.
	/// </summary>
	public class InputTappedEventArgs : EventArgs {

		private readonly TappedRoutedEventArgs platformArgs;

		/// <summary>
		/// Initializes a new instance of the <see cref="InputTappedEventArgs"/> class.
		/// </summary>
		/// <param name="e">The platform event data.</param>
		internal InputTappedEventArgs(TappedRoutedEventArgs e) {
			this.platformArgs = e;
		}

		/// <summary>
		/// Gets or sets whether the event is handled.
		/// </summary>
		public bool Handled {
			get { return this.platformArgs.Handled; }
			set { this.platformArgs.Handled = value; }
		}

	}

}
