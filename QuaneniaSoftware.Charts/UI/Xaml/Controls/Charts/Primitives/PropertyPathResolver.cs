using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using QuaneniaSoftware.UI.Xaml.Extensions;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	/// <summary>
	/// Reads the value at a property path from items of a root type.
	/// </summary>
	internal class PropertyPathResolver {

		private readonly List<Func<object, object>> getFuncs = new List<Func<object, object>>();
		private readonly string path;
		private readonly Type rootType;
		private Type propertyType;

		/// <summary>
		/// PropertyType starts as the root type. It changes only once a full path has been
		/// resolved.
		/// </summary>
		internal PropertyPathResolver(Type rootType, string path) {
			this.path = path;
			this.rootType = rootType;
			this.propertyType = rootType;

			if (this.path != null && this.rootType != null)
				this.CacheGetFuncs();
		}

		/// <summary>
		/// Each dot-separated part is looked up on the type returned by the previous part. An
		/// unknown part throws, so a bad path fails when the resolver is built, not while reading
		/// values.
		/// </summary>
		private void CacheGetFuncs() {
			var type = this.rootType;
			foreach (var propertyPart in this.path.Split('.')) {
				var thePropertyInfo = GetPropertyInfo(type, propertyPart);
				if (thePropertyInfo == null)
					throw new InvalidPropertyPathException(string.Format(CultureInfo.InvariantCulture, "Could not resolve property path {0}. Please ensure that properties listed are valid.", this.path));

				this.getFuncs.Add(thePropertyInfo.GetGetFunc());
				type = thePropertyInfo.PropertyType;
			}

			this.propertyType = type;
		}

		private static PropertyInfo GetPropertyInfo(Type type, string propertyName) {
			if (!string.IsNullOrEmpty(propertyName) && (type != null)) {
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

		/// <summary>
		/// Returns the value at the path for the specified item.
		/// </summary>
		/// <param name="target">The item.</param>
		/// <returns>The value; or <c>null</c> for a <c>null</c> item. A <c>null</c> met along the path gives <c>null</c>.</returns>
		public object GetValue(object target) {
			if (target == null)
				return null;

			var localTarget = target;
			foreach (var func in this.getFuncs) {
				if (localTarget == null)
					return null;
				localTarget = func(localTarget);
			}

			return localTarget;
		}

		/// <summary>
		/// Gets the property path; or <c>null</c> when the resolver passes items through.
		/// </summary>
		public string Path {
			get { return this.path; }
		}

		/// <summary>
		/// Gets the type of the value at the end of the path.
		/// </summary>
		public Type PropertyType {
			get { return this.propertyType; }
		}

		/// <summary>
		/// Gets the type of the items the path is read from.
		/// </summary>
		public Type RootType {
			get { return this.rootType; }
		}
	}
}
