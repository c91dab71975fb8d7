/*
 * Wraps a typed delegate as object to object, casting the argument first.
 */
using System;

namespace QuaneniaSoftware.UI.Xaml.Extensions {
	internal static class FuncExtensions {
		public static Func<object, object> Cast<T, TResult>(Func<T, TResult> func) {
			return item => func((T)item);
		}
	}
}
