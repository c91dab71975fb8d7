using System;

namespace QuaneniaSoftware.UI.Xaml {

	/// <summary>
	/// Provides data for an event whose action a handler can cancel.
	/// </summary>
	public class CancelableEventArgs : EventArgs {

		/// <summary>
		/// Gets or sets whether the action should be canceled.
		/// </summary>
		/// <value><see langword="true"/> if the action should be canceled; otherwise, <see langword="false"/>.</value>
		public bool Cancel { get; set; }

	}

}
