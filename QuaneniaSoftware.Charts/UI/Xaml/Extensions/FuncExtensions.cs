using System;

namespace QuaneniaSoftware.UI.Xaml.Extensions {
	/// <summary>
	/// Provides extensions to the Func type.
	/// </summary>
	internal static class FuncExtensions {

		/// <summary>
		/// Cast any function to a function with a first object parameter that is cast to whatever type it were declared with.
		/// </summary>
		public static Func<object, object> Cast<T, TResult>(Func<T, TResult> func) {
			// The returned delegate throws InvalidCastException when an argument is not a T.
			return item => func((T)item);
		}

	}
}
