using System;
using System.Threading;
using System.Threading.Tasks;

namespace QuaneniaSoftware.Text.Languages.Python {

	/// <summary>
	/// A helper class that assists with calling async methods synchronously.
	/// </summary>
	/// <remarks>Source: http://blogs.msdn.com/b/pfxteam/archive/2012/01/20/10259049.aspx.</remarks>
	internal static class AsyncHelper {

		// Fields
		private static readonly TaskFactory factory = new TaskFactory(CancellationToken.None, TaskCreationOptions.None, TaskContinuationOptions.None, TaskScheduler.Default);

		/// <summary>
		/// Calls the specified function synchronously.
		/// </summary>
		/// <typeparam name="TResult">The return type of the function.</typeparam>
		/// <param name="func">The function to call.</param>
		/// <returns>The results of the asynchronous call.</returns>
		public static TResult RunSync<TResult>(Func<Task<TResult>> func) {
			// The delegate starts on the default scheduler, so its continuations do not need the
			// blocked caller's context. Unwrap waits for the inner task. GetResult rethrows the
			// original exception rather than an AggregateException.
			return factory.StartNew(func).Unwrap().GetAwaiter().GetResult();
		}

		/// <summary>
		/// Calls the specified function synchronously.
		/// </summary>
		/// <param name="func">The function to call.</param>
		public static void RunSync(Func<Task> func) {
			// The same scheduling and exception behaviour as the generic overload applies, with no
			// result.
			factory.StartNew(func).Unwrap().GetAwaiter().GetResult();
		}
	}
}
