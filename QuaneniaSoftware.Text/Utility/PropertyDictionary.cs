namespace QuaneniaSoftware.Text.Utility {

	using System.Collections.Generic;

	/// <summary>
	/// Represents a dictionary of properties attached to an object, keyed by any object.
	/// </summary>
	public class PropertyDictionary : Dictionary<object, object> {

		/// <summary>
		/// Creates the value of a singleton property.
		/// </summary>
		/// <typeparam name="T">The type of the value.</typeparam>
		/// <returns>The new value.</returns>
		public delegate T Creator<T>();

		/// <summary>
		/// Initializes a new instance of the <see cref="PropertyDictionary"/> class.
		/// </summary>
		public PropertyDictionary() {}

		/// <summary>
		/// Returns the value stored under the key, first creating and storing it when there is none.
		/// </summary>
		/// <typeparam name="T">The type of the value.</typeparam>
		/// <param name="key">The key.</param>
		/// <param name="creator">Creates the value when there is none.</param>
		/// <returns>The value.</returns>
		public T GetOrCreateSingleton<T>(object key, Creator<T> creator) {
			lock (this) {
				object value;
				if (base.TryGetValue(key, out value) && (value is T))
					return (T)value;
				T result = creator();
				this[key] = result;
				return result;
			}
		}

		/// <summary>
		/// Gets the value stored under the key when it has the requested type.
		/// </summary>
		/// <typeparam name="T">The type of the value.</typeparam>
		/// <param name="key">The key.</param>
		/// <param name="value">The value, or the default of <typeparamref name="T"/>.</param>
		/// <returns><c>true</c> if a value of the type was found; otherwise, <c>false</c>.</returns>
		public bool TryGetValue<T>(object key, out T value) {
			lock (this) {
				object result;
				if (base.TryGetValue(key, out result) && (result is T)) {
					value = (T)result;
					return true;
				}
				value = default(T);
				return false;
			}
		}
	}
}
