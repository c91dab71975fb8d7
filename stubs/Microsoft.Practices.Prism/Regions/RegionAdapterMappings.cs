// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.RegionAdapterMappings (no package source serves Prism 4).
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.Prism.Regions {
	/// <summary>
	/// Maps control types to the adapters that make regions of them.
	/// </summary>
	public class RegionAdapterMappings {

		private readonly Dictionary<Type, IRegionAdapter> mappings = new Dictionary<Type, IRegionAdapter>();

		/// <summary>
		/// Maps a control type to an adapter.
		/// </summary>
		public void RegisterMapping(Type controlType, IRegionAdapter adapter) {
			if (controlType == null) throw new ArgumentNullException("controlType");
			if (adapter == null) throw new ArgumentNullException("adapter");
			if (this.mappings.ContainsKey(controlType)) throw new InvalidOperationException(string.Format("A mapping for {0} is already registered.", controlType));
			this.mappings.Add(controlType, adapter);
		}

		/// <summary>
		/// Gets the adapter of a control type, or of its nearest base type that has one.
		/// </summary>
		public IRegionAdapter GetMapping(Type controlType) {
			for (Type currentType = controlType; currentType != null; currentType = currentType.BaseType) {
				IRegionAdapter adapter;
				if (this.mappings.TryGetValue(currentType, out adapter)) return adapter;
			}
			throw new KeyNotFoundException(string.Format("No region adapter is registered for {0}.", controlType));
		}

	}
}
