/*
 * A list of resolver results exposed through the IResolverResultCollection interface.
 */
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution.Implementation {
	internal class ResolverResultCollection : List<IResolverResult>, IResolverResultCollection {
	}
}
