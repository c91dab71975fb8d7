using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides the data of an event raised before data is pasted or dropped into the editor.
	/// </summary>
	public class PasteDragDropEventArgs : EventArgs {

		/// <summary>
		/// Initializes a new instance of the <see cref="PasteDragDropEventArgs"/> class.
		/// </summary>
		/// <param name="dataStore">An <see cref="IDataStore"/> that contains the data to be pasted or dropped.</param>
		public PasteDragDropEventArgs(IDataStore dataStore) {
			this.DataStore = dataStore;
		}

		/// <summary>
		/// Gets an <see cref="IDataStore"/> that contains the data to be pasted or dropped.
		/// </summary>
		/// <value>An <see cref="IDataStore"/> that contains the data to be pasted or dropped.</value>
		public IDataStore DataStore { get; private set; }

	}

}
