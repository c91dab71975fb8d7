using System;

namespace QuaneniaSoftware.Text.Languages.DotNet {

	/// <summary>
	/// Provides the base requirements for a kind of location in .NET code (a comment, a type body, an argument list) that tells which items may appear there.
	/// </summary>
	public interface IDotNetContextLocation {

		/// <summary>
		/// Returns the result of the is allowed operation.
		/// </summary>
		bool IsAllowed(object item);

	}
}
