using System;
using System.Globalization;
using System.Xml;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Represents a text insertion edit command from typing.
	/// </summary>
	public class TypingAction : Implementation.EditActionBase
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="TypingAction"/> class.
		/// </summary>
		public TypingAction()
		{
			// Starts empty rather than null. Executing this instance still replaces any selection
			// with nothing instead of returning early.
			this.Text = String.Empty;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TypingAction"/> class.
		/// </summary>
		/// <param name="text">The text to insert.</param>
		/// <param name="overwrite">Is this a overwrite typing action.</param>
		public TypingAction(string text, bool overwrite)
		{
			// A null text makes Execute return without touching the view.
			this.Text = text;
			this.Overwrite = overwrite;
		}
		
		/// <summary>
		/// Executes the edit action for the relevant view.
		/// </summary>
		/// <param name="view">The view that is being edited.</param>
		/// <exception cref="ArgumentNullException"><paramref name="view"/> is <see langword="null"/>.</exception>
		public override void Execute(IEditorView view)
		{
			if (view == null) throw new ArgumentNullException("view");

			// Do we have anything to replace with?
			if (this.Text == null)
				return;

			// With overwrite on and no selection, the selection end is moved one character right,
			// so the typed text replaces the next character. For example, caret (3, 5) becomes the
			// range (3, 5) to (3, 6). The replace below uses that widened selection.
			try
			{
				view.SyntaxEditor.SuspendEditorViewSelectionEvents();

				// Check if we are overwriting and have no selection		
				if ((this.Overwrite) && (view.Selection.IsZeroLength))
				{
					// Increment the end position
					view.Selection.EndPosition = new QuaneniaSoftware.Text.TextPosition(
						view.Selection.EndPosition.Line,
						view.Selection.EndPosition.Character + 1);
				}

				// Read-only checks are skipped while incremental search is active, and the change
				// may apply to each line of a block selection.
				Implementation.EditorViewTextChangeOptions options;

				// Perform the change
				view.ReplaceSelectedText(QuaneniaSoftware.Text.TextChangeTypes.Typing, this.Text, 
					options = new Implementation.EditorViewTextChangeOptions(view) { 
						CanApplyToBlockEdit = true, 
						CheckReadOnly = !view.IsIncrementalSearchActive, 
						BlockEditRangeAdjustFunc = (viewLine, characterRange) => {
							// In block edit, an empty range on a line is widened by one character,
							// for example 4–4 becomes 4–5. This tests the editor's current
							// overwrite mode, not this action's Overwrite flag.
							if ((characterRange.Length == 0) && (view.SyntaxEditor.IsOverwriteModeActive))
								characterRange = new QuaneniaSoftware.Text.Utility.Range(characterRange.Min, characterRange.Max + 1);
							return characterRange;
						} });
			}
			finally
			{
				view.SyntaxEditor.ResumeEditorViewSelectionEvents();
			}
		}

		/// <summary>
		/// Gets a value indicating whether this is an overwrite typing action.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if this is an overwrite typing action; otherwise <see langword="false"/>.
		/// </value>
		public bool Overwrite
		{
			// Set only by the constructor or ReadFromXml. A missing Overwrite attribute reads as
			// false, because Convert.ToBoolean returns false for a null string.
			get;
			private set;
		}

		/// <summary>
		/// Gets the text to insert.
		/// </summary>
		public string Text
		{
			// Set only by the constructors or ReadFromXml. A missing Text attribute leaves it
			// null, and Execute then does nothing.
			get;
			private set;
		}

		/// <summary>
		/// Reads the element from an XML reader.
		/// </summary>
		/// <param name="reader">The <see cref="System.Xml.XmlReader"/> to read from.</param>
		public override void ReadFromXml(XmlReader reader)
		{
			// Check for null
			if (reader == null)
				throw new ArgumentNullException("reader");

			// Read the Text
			this.Text = reader.GetAttribute("Text");

			// Read the Overwrite
			this.Overwrite = Convert.ToBoolean(reader.GetAttribute("Overwrite"), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Writes the element to an XML writer.
		/// </summary>
		/// <param name="writer">The <see cref="System.Xml.XmlWriter"/> to write to.</param>
		public override void WriteToXml(XmlWriter writer)
		{
			// Check for null
			if (writer == null)
				throw new ArgumentNullException("writer");

			// Write the Text 
			writer.WriteAttributeString("Text", this.Text);

			// Write the Overwrite
			writer.WriteAttributeString("Overwrite", Convert.ToString(this.Overwrite, CultureInfo.InvariantCulture));
		}
	}
}
