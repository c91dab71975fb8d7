using System;

namespace QuaneniaSoftware.Text.Parsing {

	/// <summary>
	/// Provides the base requirements for an object that receives the result of a parse request.
	/// </summary>
	public interface IParseTarget {

		/// <summary>
		/// Notifies the target that a parse request has completed.
		/// </summary>
		/// <param name="request">The <see cref="IParseRequest"/> that completed.</param>
		/// <param name="result">The <see cref="IParseData"/> that results from the parse.</param>
		void NotifyParseComplete(IParseRequest request, IParseData result);

		/// <summary>
		/// Gets the identifier that uniquely identifies the target.
		/// </summary>
		/// <value>The identifier that uniquely identifies the target.</value>
		Guid UniqueId { get; }

	}

}
