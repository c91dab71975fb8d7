namespace QuaneniaSoftware.Text.Parsing {

	/// <summary>
	/// Provides the base requirements for an object that runs parse requests.
	/// </summary>
	public interface IParseRequestDispatcher {

		/// <summary>
		/// Queues the specified request; a pending request with the same <see cref="IParseRequest.SourceKey"/> is replaced.
		/// </summary>
		/// <param name="request">The <see cref="IParseRequest"/> to queue.</param>
		void QueueRequest(IParseRequest request);

		/// <summary>
		/// Waits until no request with the specified key is pending or running.
		/// </summary>
		/// <param name="parseHashKey">The <see cref="IParseRequest.SourceKey"/> of the request.</param>
		/// <returns><c>true</c> if no such request remains; <c>false</c> if the wait timed out.</returns>
		bool WaitForParse(string parseHashKey);

	}

}
