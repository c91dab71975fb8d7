using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining {

	/// <summary>
	/// Specifies the current state of an outlining node at a specific text offset.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames")]
	[Flags]
	public enum OutliningState {

		/// <summary>
		/// No action was found.
		/// </summary>
		None = 0,

		/// <summary>
		/// Identifies the specified offset as the top level.
		/// </summary>
		IsTopLevel = 0x01,

		/// <summary>
		/// Identifies that something is collapsed on the specified line.
		/// </summary>
		HasCollapsedNode = 0x02,

		/// <summary>
		/// Identifies that something is expanded on the specified line, and that outlining expansion/collapse buttons should be displayed.
		/// </summary>
		HasExpandedNodeStart = 0x04,

		/// <summary>
		/// Identifies that something is expanded on the specified line, and that the expansion/collapse buttons should NOT be displayed.
		/// </summary>
		HasExpandedNodeEnd = 0x08,

		/// <summary>
		/// Identifies that an outlining node was started but never closed.
		/// </summary>
		IsOpen = 0x10

	}

}
