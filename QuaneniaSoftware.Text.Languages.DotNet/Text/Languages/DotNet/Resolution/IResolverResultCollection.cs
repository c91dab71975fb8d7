using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution {

	/// <summary>
	/// Provides the base requirements for a collection of resolver results.
	/// </summary>
	public interface IResolverResultCollection : IList<IResolverResult> {

	}
}
