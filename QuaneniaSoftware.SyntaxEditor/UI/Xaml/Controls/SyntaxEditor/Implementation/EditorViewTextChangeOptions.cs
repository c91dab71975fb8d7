using System;
using QuaneniaSoftware.Text;
using Range = QuaneniaSoftware.Text.Utility.Range;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {

	/// <summary>
	/// Represents the options of a text change that an <see cref="IEditorView"/> makes, which add how the change
	/// treats the view's selection, virtual space and block selections.
	/// </summary>
	public class EditorViewTextChangeOptions : QuaneniaSoftware.Text.Implementation.TextChangeOptions {

		/// <summary>
		/// Initializes a new instance of the <see cref="EditorViewTextChangeOptions"/> class.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> that makes the change, which becomes its source.</param>
		public EditorViewTextChangeOptions(IEditorView view) {
			this.View = view;
			this.Source = view;
			this.VirtualCharacterFill = true;
		}

		/// <summary>
		/// Gets or sets the function that adjusts the character index range replaced on each line of a block selection.
		/// </summary>
		/// <value>A function of the view line and its character index range that returns the range to replace; <c>null</c> leaves the ranges as they are.</value>
		public Func<IEditorViewLine, Range, Range> BlockEditRangeAdjustFunc { get; set; }

		/// <summary>
		/// Gets or sets whether a change of the selected text applies to each line of a block selection.
		/// </summary>
		/// <value><c>true</c> if the change applies to each line of a block selection; <c>false</c> if a block selection is replaced as one range.</value>
		public bool CanApplyToBlockEdit { get; set; }

		/// <summary>
		/// Gets or sets whether the inserted text is selected after the change.
		/// </summary>
		public bool SelectInsertedText { get; set; }

		/// <summary>
		/// Gets the <see cref="IEditorView"/> that makes the change.
		/// </summary>
		public IEditorView View { get; private set; }

		/// <summary>
		/// Gets or sets whether whitespace is inserted to fill virtual space before the caret when text is inserted there.
		/// </summary>
		/// <value><c>true</c> (the default) if virtual space is filled; otherwise, <c>false</c>.</value>
		public bool VirtualCharacterFill { get; set; }
	}
}
