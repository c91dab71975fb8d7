using System.Collections.Generic;
using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides a read-only collection of view lines.
	/// </summary>
	public interface ITextViewLineCollection : IEnumerable<ITextViewLine> {

		/// <summary>
		/// Returns whether the collection contains a view line.
		/// </summary>
		/// <param name="viewLine">The view line.</param>
		/// <returns><c>true</c> if the collection contains the view line; otherwise, <c>false</c>.</returns>
		bool Contains(ITextViewLine viewLine);

		/// <summary>
		/// Gets the number of view lines.
		/// </summary>
		int Count { get; }

		/// <summary>
		/// Returns the index of a view line.
		/// </summary>
		/// <param name="viewLine">The view line.</param>
		/// <returns>The index, or <c>-1</c> when the collection does not contain it.</returns>
		int IndexOf(ITextViewLine viewLine);

		/// <summary>
		/// Gets the snapshot range the view lines cover.
		/// </summary>
		TextSnapshotRange SnapshotRange { get; }

		/// <summary>
		/// Gets the view line at an index.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <returns>The view line.</returns>
		ITextViewLine this[int index] { get; }

	}

}
