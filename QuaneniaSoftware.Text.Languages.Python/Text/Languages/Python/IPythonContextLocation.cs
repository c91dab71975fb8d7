using QuaneniaSoftware.Text.Languages.Python.Resolution;

namespace QuaneniaSoftware.Text.Languages.Python {

	/// <summary>
	/// Represents rules for what is valid at a particular location.
	/// </summary>
	public interface IPythonContextLocation {

		/// <summary>
		/// Determines whether the specified result is allowed at this location.
		/// </summary>
		/// <param name="result">The result.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="result"/> is <see langword="null"/>.</exception>
		bool IsAllowed(IResolverResult result);

	}

}
