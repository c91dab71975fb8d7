using System;
using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides the caret of an editor, which follows the end of the active view's selection.
	/// </summary>
	public interface ICaret {

		/// <summary>
		/// Gets or sets the blink interval in milliseconds; zero or less stops blinking.
		/// </summary>
		int BlinkInterval { get; set; }

		/// <summary>
		/// Gets the zero-based column of the caret, with tabs expanded.
		/// </summary>
		int CharacterColumn { get; }

		/// <summary>
		/// Gets the one-based column of the caret, with tabs expanded.
		/// </summary>
		int DisplayCharacterColumn { get; }

		/// <summary>
		/// Gets the one-based position of the caret.
		/// </summary>
		[Obsolete("Use the Position property instead, as TextPosition structures now have DisplayLine and DisplayCharacter properties that are one-based.  This DisplayPosition property will be removed in a future version.")]
		TextPosition DisplayPosition { get; }

		/// <summary>
		/// Gets or sets the caret style in insert mode.
		/// </summary>
		CaretStyle InsertStyle { get; set; }

		/// <summary>
		/// Gets or sets the caret width, from 1 to 8 pixels, in insert mode.
		/// </summary>
		int InsertWidth { get; set; }

		/// <summary>
		/// Gets whether the caret is currently shown.
		/// </summary>
		bool IsVisible { get; }

		/// <summary>
		/// Gets or sets the offset of the caret.
		/// </summary>
		int Offset { get; set; }

		/// <summary>
		/// Gets or sets the caret style in overwrite mode.
		/// </summary>
		CaretStyle OverwriteStyle { get; set; }

		/// <summary>
		/// Gets or sets the caret width, from 1 to 8 pixels, in overwrite mode.
		/// </summary>
		int OverwriteWidth { get; set; }

		/// <summary>
		/// Gets or sets the position of the caret.
		/// </summary>
		TextPosition Position { get; set; }

		/// <summary>
		/// Shows the caret and restarts blinking.
		/// </summary>
		void ResumeBlinking();

		/// <summary>
		/// Stops blinking at the next timer tick.
		/// </summary>
		/// <param name="show">Whether the caret stays shown.</param>
		void SuspendBlinking(bool show);

	}

}
