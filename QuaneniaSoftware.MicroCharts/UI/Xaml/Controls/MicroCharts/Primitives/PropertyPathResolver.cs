/*
 * Resolves a dotted property path against a root type once, caching a compiled getter per segment,
 * then applies the getters in order to read a value from any target. An unknown segment throws
 * InvalidPropertyPathException in the constructor, not when reading.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using QuaneniaSoftware.UI.Xaml.Extensions;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {
	internal class PropertyPathResolver {

		internal PropertyPathResolver(System.Type rootType, PropertyPath propertyPath) {
			this.propertyPath = propertyPath;
			this.rootType = rootType;
			this.propertyType = rootType;

			// Without a path or root type no getters are cached, so GetValue returns the target
			// itself and PropertyType stays the root type.
			if (this.propertyPath != null && this.propertyPath.Path != null && this.rootType != null)
				this.CacheGetFuncs();
		}

		private void CacheGetFuncs() {

			// Cache all get funcs
			var parts = this.PropertyPath.Path.Split('.');
			var type = this.RootType;
			foreach (var propertyPart in parts) {

				var thePropertyInfo = GetPropertyInfo(type, propertyPart);
				if (thePropertyInfo == null)
					throw new InvalidPropertyPathException(string.Format(CultureInfo.InvariantCulture, "Could not resolve property path {0}. Please ensure that properties listed are valid.", this.propertyPath.Path));

				this.getFuncs.Add(thePropertyInfo.GetGetFunc());

				// Each segment is looked up on the declared property type of the previous one, so
				// for path "A.B" the root type is searched for A and then A's property type for B.
				type = thePropertyInfo.PropertyType;
			}

			// Set property type
			this.propertyType = type;
		}

		private static PropertyInfo GetPropertyInfo(System.Type type, string propertyName) {
			if (!string.IsNullOrEmpty(propertyName) && (type != null)) {
				// If the lookup throws AmbiguousMatchException, the property counts as not found
				// and null is returned.
				try {
					// GetDeclaredProperty looks only at the given type itself, so each base type
					// is searched in turn until the property is found.
					for (var current = type; current != null; current = current.GetTypeInfo().BaseType) {
						var declared = current.GetTypeInfo().GetDeclaredProperty(propertyName);
						if (declared != null)
							return declared;
					}
				}
				catch (AmbiguousMatchException) { }
			}
			return null;
		}

	    public object GetValue(object target) {
	        // A null target gives null even when no getters are cached.
	        if (target == null) 
                return null;

	        var localTarget = target;
	        foreach (var func in getFuncs) {
	            // The getters run in path order. A null result from one step ends the walk and
	            // yields null.
	            if (localTarget == null)
	                return null;
	            localTarget = func(localTarget);
	        }

	        return localTarget;
	    }

	    public PropertyPath PropertyPath {
			get { return this.propertyPath; }
		}

		public System.Type PropertyType {
			get { return this.propertyType; }
		}

		public System.Type RootType {
			get { return this.rootType; }
		}

		private readonly PropertyPath propertyPath;
		private readonly System.Type rootType;
		private System.Type propertyType;
		private readonly List<System.Func<object, object>> getFuncs = new List<System.Func<object, object>>();
	}
}
