using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Specifies the selection modes of a view.
	/// </summary>
	[Flags]
	public enum SelectionModes {

		/// <summary>
		/// No selection mode.
		/// </summary>
		None = 0x0,

		/// <summary>
		/// A continuous stream of characters from the start position to the end position.
		/// </summary>
		ContinuousStream = 0x1,

		/// <summary>
		/// A rectangular block of characters between the start and end positions.
		/// </summary>
		Block = 0x2

	}

}
