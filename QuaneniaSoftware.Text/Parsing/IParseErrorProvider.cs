using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Parsing {

	/// <summary>
	/// Provides the parse errors found in a snapshot.
	/// </summary>
	public interface IParseErrorProvider {

		/// <summary>
		/// Gets the parse errors.
		/// </summary>
		/// <value>The parse errors.</value>
		IEnumerable<IParseError> Errors { get; }

		/// <summary>
		/// Gets the <see cref="ITextSnapshot"/> that was parsed, if known.
		/// </summary>
		/// <value>The <see cref="ITextSnapshot"/> that was parsed, if known.</value>
		ITextSnapshot Snapshot { get; }

	}

}
