namespace QuaneniaSoftware.Text.Utility {

	/// <summary>
	/// Provides an object that is identified by a string key.
	/// </summary>
	public interface IKeyedObject {

		/// <summary>
		/// Gets the key that identifies the object.
		/// </summary>
		/// <value>The key.</value>
		string Key { get; }
	}
}
