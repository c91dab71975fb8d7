using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.Python.Resolution.Implementation {

	/// <summary>
	/// Represents a collection of <see cref="IResolverResult"/> instances.
	/// </summary>
	internal class ResolverResultCollection : List<IResolverResult>, IResolverResultCollection {
	}

}
