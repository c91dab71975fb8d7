using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives;
using QuaneniaSoftware.Text;
using Windows.ApplicationModel.DataTransfer;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {
	/// <summary>
	/// Represents a drag/drop manager for <see cref="SyntaxEditor"/> instances.
	/// </summary>
	internal class DragDropManager {

		/// <summary>
		/// Initializes a new instance of the <see cref="DragDropManager"/> class.
		/// </summary>
		public DragDropManager() {
		}

		/// <summary>
		/// Start a drag/drop operation
		/// </summary>
		/// <param name="view">The associated <see cref="EditorView"/>.</param>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "view")]
		public void StartDrag(EditorView view) {
		}

	}

}
