// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.IRegionManager and IRegionCollection (no package source serves Prism 4).
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.Prism.Regions {
	/// <summary>
	/// Holds the regions of the application and the views registered with region names.
	/// </summary>
	public interface IRegionManager {

		/// <summary>
		/// Gets the regions.
		/// </summary>
		IRegionCollection Regions { get; }

		/// <summary>
		/// Registers a view factory with a region name: the view is created and added when the region exists (at once if it does already).
		/// </summary>
		IRegionManager RegisterViewWithRegion(string regionName, Func<object> getContentDelegate);

	}

	/// <summary>
	/// The regions of a region manager, by name.
	/// </summary>
	public interface IRegionCollection : IEnumerable<IRegion> {

		/// <summary>
		/// Gets the region of a name.
		/// </summary>
		IRegion this[string regionName] { get; }

		/// <summary>
		/// Adds a region.
		/// </summary>
		void Add(IRegion region);

		/// <summary>
		/// Gets whether there is a region of a name.
		/// </summary>
		bool ContainsRegionWithName(string regionName);

	}
}
