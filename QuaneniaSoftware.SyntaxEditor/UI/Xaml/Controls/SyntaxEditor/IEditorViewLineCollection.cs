using System.Collections.Generic;
using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides the read-only collection of the visible view lines of an <see cref="IEditorView"/>.
	/// </summary>
	public interface IEditorViewLineCollection : IReadOnlyList<IEditorViewLine> {

		/// <summary>
		/// Returns the collection as a collection of <see cref="ITextViewLine"/> objects.
		/// </summary>
		/// <returns>An <see cref="ITextViewLineCollection"/> over the same lines.</returns>
		ITextViewLineCollection AsTextViewLines();

		/// <summary>
		/// Gets the number of view lines that are fully visible.
		/// </summary>
		int FullyVisibleCount { get; }

		/// <summary>
		/// Returns the width of the widest view line.
		/// </summary>
		/// <returns>The width of the widest view line, or zero when there are none.</returns>
		double GetMaximumWidth();

		/// <summary>
		/// Returns the index of a view line.
		/// </summary>
		/// <param name="viewLine">The view line.</param>
		/// <returns>The index, or <c>-1</c> when the collection does not contain it.</returns>
		int IndexOf(IEditorViewLine viewLine);

		/// <summary>
		/// Gets the snapshot range the view lines cover.
		/// </summary>
		TextSnapshotRange SnapshotRange { get; }

	}

}
