/*
 * Compiles a property getter into an untyped object-to-object delegate by building an expression
 * tree, then wrapping it through FuncExtensions.Cast found by reflection.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace QuaneniaSoftware.UI.Xaml.Extensions {
	internal static class PropertyInfoExtensions {

		public static Func<object, object> GetGetFunc(this PropertyInfo propertyInfo) {
			if (propertyInfo == null) throw new ArgumentNullException("propertyInfo");

			// Build an expression which gets the property value into an object
			var instanceParameterExpression = Expression.Parameter(propertyInfo.DeclaringType, "i");
			var propertyExpression = Expression.Property(instanceParameterExpression, propertyInfo);
			// TypeAs boxes value-type results so the lambda returns object, which makes the body
			// type object and so the TResult passed to Cast.
			var objectPropertyValueExpression = Expression.TypeAs(propertyExpression, typeof(object));
			var expression = Expression.Lambda(objectPropertyValueExpression, instanceParameterExpression);
			var compiledExpression = expression.Compile();

			// Invoke FuncExtensions.Cast<TInstance, TProperty>()
			var castGenericMethodInfo = funcCastMethodInfo.MakeGenericMethod(
				propertyInfo.DeclaringType, expression.Body.Type);

			return (Func<object, object>)castGenericMethodInfo.Invoke(
				null, new object[] { compiledExpression });
		}

		/// <summary>
		/// Relies on Cast being the first declared method of FuncExtensions.
		/// </summary>
		private static MethodInfo funcCastMethodInfo = typeof(FuncExtensions).GetTypeInfo().DeclaredMethods.FirstOrDefault();
	}
}
