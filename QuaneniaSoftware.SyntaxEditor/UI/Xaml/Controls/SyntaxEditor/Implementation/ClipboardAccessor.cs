using QuaneniaSoftware.UI.Xaml.Data;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {

	/// <summary>
	/// Provides helper methods for accessing the clipboard.
	/// </summary>
	internal static class ClipboardAccessor {

		/// <summary>
		/// Creates a new <see cref="IDataStore"/> instance that is backed by a clipboard-ready object.
		/// </summary>
		/// <returns>An <see cref="IDataStore"/> that is backed by a clipboard-ready object.</returns>
		internal static IDataStore CreateDataStore() {
			// Creates an empty store. Nothing here places it on the clipboard.
			return new DataPackageDataStore();
		}

		/// <summary>
		/// Gets the current <see cref="IDataStore"/> from the clipboard.
		/// </summary>
		/// <returns>The current <see cref="IDataStore"/> from clipboard.</returns>
		internal static IDataStore GetDataStore() {
			// Always null, and SetDataStore always returns false, so callers never receive
			// clipboard content through this class.
			return null;
		}

		/// <summary>
		/// Sets the clipboard to the specified <see cref="IDataStore"/>.
		/// </summary>
		/// <returns><c>true</c> if the <see cref="IDataStore"/> was set; otherwise, <c>false</c>.</returns>
		internal static bool SetDataStore(IDataStore dataStore) {
			// Default to return false
			return false;
		}

	}
}
