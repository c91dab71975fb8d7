using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.Python.Resolution {

	/// <summary>
	/// Represents a collection of <see cref="IResolverResult"/> instances.
	/// </summary>
	public interface IResolverResultCollection : IList<IResolverResult> {
	}

}
