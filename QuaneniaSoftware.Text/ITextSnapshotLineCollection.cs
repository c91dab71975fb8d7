namespace QuaneniaSoftware.Text {

	using System.Collections.Generic;

	/// <summary>
	/// Provides the read-only collection of the lines of a snapshot.
	/// </summary>
	public interface ITextSnapshotLineCollection : IList<ITextSnapshotLine> {
	}
}
