/*
 * Compiles a getter for a property with an expression tree and wraps it with FuncExtensions.Cast,
 * so callers get a Func<object, object> that takes an untyped instance and returns the boxed
 * value.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Linq.Expressions;

namespace QuaneniaSoftware.UI.Xaml.Extensions {
	/// <summary>
	/// Provides extensions to the PropertyInfo class.
	/// </summary>
	internal static class PropertyInfoExtensions {

		/// <summary>
		/// Boxes the specified property's value on a given instance.
		/// </summary>
		public static Func<object, object> GetGetFunc(this PropertyInfo propertyInfo) {
			if (propertyInfo == null)
				throw new ArgumentNullException("propertyInfo");
			
			var i = Expression.Parameter(propertyInfo.DeclaringType, "i");
			var getProperty = Expression.Property(i, propertyInfo);
			// TypeAs to object boxes value-type results, so the lambda's return type is object.
			var castAsObject = Expression.TypeAs(getProperty, typeof(object));
			var getPropertyLambda = Expression.Lambda(castAsObject, i);
			var valueGetter = getPropertyLambda.Compile();

			// Body.Type is object, so this makes Cast<DeclaringType, object>, which casts the
			// incoming instance before calling the compiled getter.
			MethodInfo castMethod = funcCastMethodInfo.MakeGenericMethod(propertyInfo.DeclaringType, getPropertyLambda.Body.Type);
			return (Func<object, object>)castMethod.Invoke(null, new object[] { valueGetter });
		}

		/// <summary>
		/// FirstOrDefault picks Cast only because it is the sole method declared in FuncExtensions.
		/// </summary>
		private static MethodInfo funcCastMethodInfo = typeof(FuncExtensions).GetTypeInfo()
			.DeclaredMethods.FirstOrDefault();

	}
}
