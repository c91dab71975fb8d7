using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace QuaneniaSoftware.Text.Parsing.Implementation {

	/// <summary>
	/// Represents a parse request dispatcher that runs the requests, highest priority first, on a background thread
	/// and hands each result to the request's target.
	/// </summary>
	/// <remarks>
	/// A request whose <see cref="IParseRequest.SourceKey"/> matches a pending request replaces it. A request that repeats
	/// a pending or running request waits <see cref="IParseRequest.RepeatedRequestPause"/> milliseconds first, so quick
	/// successive changes are parsed once. Results are passed to <see cref="IParseTarget.NotifyParseComplete"/> on the
	/// background thread.
	/// </remarks>
	public class ThreadedParseRequestDispatcher : IParseRequestDispatcher {

		/// <summary>
		/// The longest time, in milliseconds, that <see cref="WaitForParse"/> waits.
		/// </summary>
		private const int WaitForParseTimeout = 2000;

		private readonly object syncRoot = new object();
		private readonly List<PendingRequest> pendingRequests = new List<PendingRequest>();
		private string runningSourceKey;
		private Thread thread;

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		#region NESTED TYPES
		/////////////////////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// A queued request with the time at which it may run.
		/// </summary>
		private sealed class PendingRequest {
			internal IParseRequest Request;
			internal DateTime DueTime;
		}

		#endregion

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		#region NON-PUBLIC PROCEDURES
		/////////////////////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Returns the index of the pending request with the specified source key.
		/// </summary>
		/// <param name="sourceKey">The source key.</param>
		/// <returns>The index of the pending request, if any; otherwise, <c>-1</c>.</returns>
		private int IndexOfPendingRequest(string sourceKey) {
			for (int index = 0; index < pendingRequests.Count; index++) {
				if (pendingRequests[index].Request.SourceKey == sourceKey)
					return index;
			}
			return -1;
		}

		/// <summary>
		/// Runs the queued requests; this is the body of the background thread.
		/// </summary>
		private void Run() {
			while (true) {
				IParseRequest request = null;
				lock (syncRoot) {
					while (request == null) {
						// Pick the due request with the highest priority, the earliest queued one on a tie
						DateTime now = DateTime.UtcNow;
						DateTime? nextDueTime = null;
						int selectedIndex = -1;
						for (int index = 0; index < pendingRequests.Count; index++) {
							PendingRequest pendingRequest = pendingRequests[index];
							if (pendingRequest.DueTime <= now) {
								if ((selectedIndex == -1) || (pendingRequest.Request.Priority > pendingRequests[selectedIndex].Request.Priority))
									selectedIndex = index;
							}
							else if ((!nextDueTime.HasValue) || (pendingRequest.DueTime < nextDueTime.Value))
								nextDueTime = pendingRequest.DueTime;
						}

						if (selectedIndex != -1) {
							request = pendingRequests[selectedIndex].Request;
							pendingRequests.RemoveAt(selectedIndex);
							runningSourceKey = request.SourceKey;
						}
						else if (nextDueTime.HasValue)
							Monitor.Wait(syncRoot, (int)Math.Ceiling(Math.Max(1.0, (nextDueTime.Value - now).TotalMilliseconds)));
						else
							Monitor.Wait(syncRoot);
					}
				}

				try {
					IParseData parseData = request.Parser.Parse(request);
					if (request.Target != null)
						request.Target.NotifyParseComplete(request, parseData);
				}
				catch (Exception ex) {
					// A failing parser or target must not end the thread that serves every other request
					Debug.WriteLine("Parse request '" + request.SourceKey + "' failed: " + ex);
				}
				finally {
					lock (syncRoot) {
						runningSourceKey = null;
						Monitor.PulseAll(syncRoot);
					}
				}
			}
		}

		#endregion

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		#region PUBLIC PROCEDURES
		/////////////////////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Queues the specified request; a pending request with the same <see cref="IParseRequest.SourceKey"/> is replaced.
		/// </summary>
		/// <param name="request">The <see cref="IParseRequest"/> to queue.</param>
		public void QueueRequest(IParseRequest request) {
			if (request == null)
				throw new ArgumentNullException("request");

			lock (syncRoot) {
				int index = this.IndexOfPendingRequest(request.SourceKey);
				bool isRepeated = (index != -1) || (runningSourceKey == request.SourceKey);
				if (index != -1)
					pendingRequests.RemoveAt(index);

				pendingRequests.Add(new PendingRequest() {
					Request = request,
					DueTime = (isRepeated ? DateTime.UtcNow.AddMilliseconds(Math.Max(0, request.RepeatedRequestPause)) : DateTime.UtcNow)
				});

				if (thread == null) {
					thread = new Thread(this.Run);
					thread.IsBackground = true;
					thread.Name = "ParseRequestDispatcher";
					thread.Start();
				}
				Monitor.PulseAll(syncRoot);
			}
		}

		/// <summary>
		/// Runs the pending request with the specified key without its pause and waits until no request with that key is
		/// pending or running, for at most two seconds.
		/// </summary>
		/// <param name="parseHashKey">The <see cref="IParseRequest.SourceKey"/> of the request.</param>
		/// <returns><c>true</c> if no such request remains; <c>false</c> if the wait timed out.</returns>
		public bool WaitForParse(string parseHashKey) {
			DateTime endTime = DateTime.UtcNow.AddMilliseconds(WaitForParseTimeout);
			lock (syncRoot) {
				int index = this.IndexOfPendingRequest(parseHashKey);
				if (index != -1) {
					pendingRequests[index].DueTime = DateTime.UtcNow;
					Monitor.PulseAll(syncRoot);
				}

				while ((this.IndexOfPendingRequest(parseHashKey) != -1) || (runningSourceKey == parseHashKey)) {
					TimeSpan remaining = endTime - DateTime.UtcNow;
					if (remaining <= TimeSpan.Zero)
						return false;
					Monitor.Wait(syncRoot, remaining);
				}
				return true;
			}
		}

		#endregion

	}

}
