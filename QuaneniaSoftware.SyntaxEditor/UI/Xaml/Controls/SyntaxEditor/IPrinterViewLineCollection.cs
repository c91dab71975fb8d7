using System.Collections.Generic;
using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides the read-only collection of the view lines of a printed page.
	/// </summary>
	public interface IPrinterViewLineCollection : IReadOnlyList<IPrinterViewLine> {

		/// <summary>
		/// Returns the collection as a collection of <see cref="ITextViewLine"/> objects.
		/// </summary>
		/// <returns>An <see cref="ITextViewLineCollection"/> over the same lines.</returns>
		ITextViewLineCollection AsTextViewLines();

		/// <summary>
		/// Gets the snapshot range the view lines cover.
		/// </summary>
		TextSnapshotRange SnapshotRange { get; }

	}

}
