using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for the documentation of a single type or member.
	/// </summary>
	public interface IDocumentationProvider {

		/// <summary>
		/// Gets the parameter.
		/// </summary>
		string GetParameter(string name);

		/// <summary>
		/// Gets the summary.
		/// </summary>
		string GetSummary();

		/// <summary>
		/// Gets the type parameter.
		/// </summary>
		string GetTypeParameter(string name);

	}
}
