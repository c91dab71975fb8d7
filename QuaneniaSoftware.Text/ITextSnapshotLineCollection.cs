namespace QuaneniaSoftware.Text {

	using System.Collections.Generic;

	/// <summary>
	/// Provides the read-only collection of the lines of a snapshot.
	/// </summary>
	public interface ITextSnapshotLineCollection : IList<ITextSnapshotLine> {

		/// <summary>
		/// Returns the index of the line that contains the offset.
		/// </summary>
		/// <param name="offset">The offset.</param>
		/// <returns>The line index.</returns>
		int IndexOf(int offset);
	}
}
