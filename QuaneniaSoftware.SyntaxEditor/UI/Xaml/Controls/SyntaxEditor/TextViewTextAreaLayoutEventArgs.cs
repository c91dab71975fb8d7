using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides data for the event raised after the text area of a view laid out its view lines.
	/// </summary>
	public class TextViewTextAreaLayoutEventArgs : EventArgs {

		/// <summary>
		/// Initializes a new instance of the <c>TextViewTextAreaLayoutEventArgs</c> class.
		/// </summary>
		/// <param name="addedOrUpdatedViewLines">The view lines that were added or whose content changed.</param>
		/// <param name="removedViewLines">The view lines that were removed.</param>
		/// <param name="translatedViewLines">The view lines that only moved.</param>
		public TextViewTextAreaLayoutEventArgs(IEnumerable<ITextViewLine> addedOrUpdatedViewLines, IEnumerable<ITextViewLine> removedViewLines, IEnumerable<ITextViewLine> translatedViewLines) {
			this.AddedOrUpdatedViewLines = addedOrUpdatedViewLines ?? new ITextViewLine[0];
			this.RemovedViewLines = removedViewLines ?? new ITextViewLine[0];
			this.TranslatedViewLines = translatedViewLines ?? new ITextViewLine[0];
		}

		/// <summary>
		/// Gets the view lines that were added or whose content changed.
		/// </summary>
		public IEnumerable<ITextViewLine> AddedOrUpdatedViewLines { get; private set; }

		/// <summary>
		/// Gets the view lines that were removed.
		/// </summary>
		public IEnumerable<ITextViewLine> RemovedViewLines { get; private set; }

		/// <summary>
		/// Gets the view lines that only moved.
		/// </summary>
		public IEnumerable<ITextViewLine> TranslatedViewLines { get; private set; }

	}

}
