using Windows.ApplicationModel.DataTransfer;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {

	/// <summary>
	/// Represents an <see cref="IDataStore"/> backed by a <see cref="Windows.ApplicationModel.DataTransfer.DataPackage"/>,
	/// which the clipboard and drag and drop take.
	/// </summary>
	internal class DataPackageDataStore : IDataStore {

		/// <summary>
		/// Initializes a new instance of the <see cref="DataPackageDataStore"/> class with an empty package.
		/// </summary>
		public DataPackageDataStore() : this(new DataPackage()) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="DataPackageDataStore"/> class.
		/// </summary>
		/// <param name="dataPackage">The <see cref="Windows.ApplicationModel.DataTransfer.DataPackage"/> that holds the data.</param>
		public DataPackageDataStore(DataPackage dataPackage) {
			this.DataPackage = dataPackage;
		}

		/// <summary>
		/// Gets the <see cref="Windows.ApplicationModel.DataTransfer.DataPackage"/> that holds the data.
		/// </summary>
		/// <value>The data package.</value>
		public DataPackage DataPackage { get; private set; }

	}

}
