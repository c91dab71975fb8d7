using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using Windows.System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {

	/// <summary>
	/// Represents a session in which an inserted code snippet's fields are filled in: Tab and Shift+Tab move between the fields,
	/// a field's text is copied to the other fields of the same declaration, and Enter or Esc ends the session.
	/// </summary>
	public class CodeSnippetTemplateSession : IntelliPromptSessionBase, ICodeSnippetTemplateSession, IEditorDocumentTextChangeEventSink {

		private int activeFieldIndex = -1;
		private TextSnapshotRange endSnapshotRange;
		private List<Field> fields = new List<Field>();
		private bool isUpdatingFields;

		/// <summary>
		/// Initializes a new instance of the <see cref="CodeSnippetTemplateSession"/> class.
		/// </summary>
		/// <param name="codeSnippet">The <see cref="ICodeSnippet"/> to insert.</param>
		public CodeSnippetTemplateSession(ICodeSnippet codeSnippet) {
			if (codeSnippet == null)
				throw new ArgumentNullException("codeSnippet");

			this.CodeSnippet = codeSnippet;
			this.IsAutoIndentEnabled = true;
		}

		/// <summary>
		/// Gets the declaration of the field the caret is in.
		/// </summary>
		public ICodeSnippetDeclaration ActiveDeclaration {
			get {
				return ((this.activeFieldIndex >= 0) && (this.activeFieldIndex < this.fields.Count) ? this.fields[this.activeFieldIndex].Declaration : null);
			}
		}

		/// <summary>
		/// Activates a field and selects its text.
		/// </summary>
		/// <param name="index">The index of the field.</param>
		private void ActivateField(int index) {
			IEditorView view = this.View;
			this.activeFieldIndex = index;
			TextSnapshotRange range = this.fields[index].Range.TranslateTo(view.CurrentSnapshot);
			view.Selection.SelectRange(range.TextRange);
		}

		/// <summary>
		/// Builds the text of the snippet for insertion, recording where its fields and end point are.
		/// </summary>
		/// <param name="selectedText">The text that replaces the selected-text marker.</param>
		/// <param name="indent">The indentation added after each line break.</param>
		/// <param name="fieldRanges">Returns the ranges of the fields in the text, with their declarations.</param>
		/// <param name="endOffset">Returns the offset in the text where the caret goes when the session ends.</param>
		/// <returns>The text to insert.</returns>
		internal string BuildText(string selectedText, string indent, IList<KeyValuePair<TextRange, ICodeSnippetDeclaration>> fieldRanges, out int endOffset) {
			string codeText = this.CodeSnippet.CodeText ?? String.Empty;
			string delimiter = this.CodeSnippet.GetUnescapedDelimiter();
			Dictionary<string, ICodeSnippetDeclaration> declarations = new Dictionary<string, ICodeSnippetDeclaration>();
			if (this.CodeSnippet.Declarations != null) {
				foreach (ICodeSnippetDeclaration declaration in this.CodeSnippet.Declarations) {
					if ((declaration.Id != null) && (!declarations.ContainsKey(declaration.Id)))
						declarations.Add(declaration.Id, declaration);
				}
			}

			StringBuilder text = new StringBuilder();
			endOffset = -1;
			int index = 0;
			while (index < codeText.Length) {
				int start = (delimiter.Length > 0 ? codeText.IndexOf(delimiter, index, StringComparison.Ordinal) : -1);
				int end = (start >= 0 ? codeText.IndexOf(delimiter, start + delimiter.Length, StringComparison.Ordinal) : -1);
				if (end < 0) {
					AppendIndented(text, codeText.Substring(index), indent);
					break;
				}

				AppendIndented(text, codeText.Substring(index, start - index), indent);
				string id = codeText.Substring(start + delimiter.Length, end - start - delimiter.Length);
				index = end + delimiter.Length;

				ICodeSnippetDeclaration fieldDeclaration;
				if (id.Length == 0)
					text.Append(delimiter);
				else if (id == "end")
					endOffset = text.Length;
				else if (id == "selected")
					AppendIndented(text, selectedText ?? String.Empty, indent);
				else if (declarations.TryGetValue(id, out fieldDeclaration)) {
					int fieldStart = text.Length;
					text.Append(fieldDeclaration.DefaultText ?? id);
					fieldRanges.Add(new KeyValuePair<TextRange, ICodeSnippetDeclaration>(new TextRange(fieldStart, text.Length), fieldDeclaration));
				}
				else
					text.Append(delimiter + id + delimiter);
			}

			if (endOffset < 0)
				endOffset = text.Length;
			return text.ToString();
		}

		/// <summary>
		/// Appends text, adding an indentation after each line break.
		/// </summary>
		/// <param name="builder">The builder.</param>
		/// <param name="text">The text.</param>
		/// <param name="indent">The indentation.</param>
		private static void AppendIndented(StringBuilder builder, string text, string indent) {
			if (String.IsNullOrEmpty(indent))
				builder.Append(text);
			else
				builder.Append(text.Replace("\n", "\n" + indent));
		}

		/// <summary>
		/// Gets the snippet being filled in.
		/// </summary>
		public ICodeSnippet CodeSnippet { get; private set; }

		/// <summary>
		/// Creates no popup: the session works in the text.
		/// </summary>
		/// <returns><see langword="null"/>.</returns>
		protected override UIElement CreatePopupContent() {
			return null;
		}

		/// <summary>
		/// Gets or sets whether the lines of the snippet after the first take the indentation of the line it is inserted in.
		/// </summary>
		public bool IsAutoIndentEnabled { get; set; }

		/// <summary>
		/// Copies the text of the active field to the other fields of the same declaration, and ends the session when the caret leaves the fields.
		/// </summary>
		/// <param name="editor">The editor.</param>
		/// <param name="e">The event data.</param>
		void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e) {
			IEditorView view = this.View;
			if ((!this.IsOpen) || (view == null) || (this.isUpdatingFields) || (this.activeFieldIndex < 0))
				return;

			ITextSnapshot snapshot = view.CurrentSnapshot;
			for (int index = 0; index < this.fields.Count; index++)
				this.fields[index].Range = this.fields[index].Range.TranslateTo(snapshot, (index == this.activeFieldIndex ? TextRangeTrackingModes.None : TextRangeTrackingModes.Default));
			this.endSnapshotRange = this.endSnapshotRange.TranslateTo(snapshot);

			Field activeField = this.fields[this.activeFieldIndex];
			int caretOffset = view.Selection.EndOffset;
			if (!activeField.Range.TextRange.NormalizedTextRange.Contains(caretOffset) && (activeField.Range.EndOffset != caretOffset)) {
				this.Close(false);
				return;
			}

			// Linked fields take the text of the active one
			string text = activeField.Range.Text;
			ITextChangeOptions options = new EditorViewTextChangeOptions(view) { RetainSelection = true };
			options.OffsetDelta = TextChangeOffsetDelta.SequentialOnly;
			ITextChange textChange = snapshot.CreateTextChange(TextChangeTypes.Typing, options);
			bool hasChanges = false;
			foreach (Field field in this.fields.OrderBy(f => f.Range.StartOffset)) {
				if ((field != activeField) && (field.Declaration.Id == activeField.Declaration.Id) && (field.Range.Text != text)) {
					textChange.ReplaceText(field.Range.TextRange, text);
					hasChanges = true;
				}
			}

			if (hasChanges) {
				try {
					this.isUpdatingFields = true;
					if (textChange.Apply()) {
						ITextSnapshot newSnapshot = view.CurrentSnapshot;
						foreach (Field field in this.fields)
							field.Range = field.Range.TranslateTo(newSnapshot, TextRangeTrackingModes.DoNotGrowOrShrink);
						this.endSnapshotRange = this.endSnapshotRange.TranslateTo(newSnapshot);
					}
				}
				finally {
					this.isUpdatingFields = false;
				}
			}
		}

		void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e) {}

		/// <summary>
		/// Releases the key handling when the session closes.
		/// </summary>
		/// <param name="view">The view the session was open in.</param>
		/// <param name="cancelled">Whether the session is cancelled.</param>
		protected override void OnClosing(IEditorView view, bool cancelled) {
			if ((view != null) && (view.SyntaxEditor != null))
				view.SyntaxEditor.PreviewKeyDown -= this.OnSyntaxEditorPreviewKeyDown;
			this.UnregisterService<IEditorDocumentTextChangeEventSink>();
			this.activeFieldIndex = -1;
		}

		/// <summary>
		/// Handles Tab, Shift+Tab, Enter and Esc while the fields are filled in.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event data.</param>
		private void OnSyntaxEditorPreviewKeyDown(object sender, KeyRoutedEventArgs e) {
			if ((!this.IsOpen) || (e.Handled) || (this.fields.Count == 0))
				return;

			IEditorView view = this.View;
			switch (e.Key) {
				case VirtualKey.Tab: {
					bool backward = ((CompatibilityHelper.ModifierKeys & VirtualKeyModifiers.Shift) == VirtualKeyModifiers.Shift);
					int count = this.fields.Count;
					int index = this.activeFieldIndex;
					// Moves to the next (or previous) editable field, in text order
					List<Field> ordered = this.fields.OrderBy(f => f.Range.TranslateTo(view.CurrentSnapshot).StartOffset).ToList();
					int orderedIndex = ordered.IndexOf(this.fields[index]);
					for (int step = 1; step <= count; step++) {
						Field candidate = ordered[((orderedIndex + (backward ? -step : step)) % count + count) % count];
						if (candidate.Declaration.IsEditable) {
							this.ActivateField(this.fields.IndexOf(candidate));
							break;
						}
					}
					e.Handled = true;
					break;
				}
				case VirtualKey.Enter: {
					TextSnapshotRange end = this.endSnapshotRange.TranslateTo(view.CurrentSnapshot);
					this.Close(false);
					view.Selection.SelectRange(end.StartOffset, 0);
					e.Handled = true;
					break;
				}
				case VirtualKey.Escape:
					this.Close(true);
					e.Handled = true;
					break;
			}
		}

		/// <summary>
		/// Inserts the snippet in place of the selection and, when it has editable fields, opens the session on the first of them.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to insert into.</param>
		public void Open(IEditorView view) {
			if (view == null)
				throw new ArgumentNullException("view");

			ITextSnapshot snapshot = view.CurrentSnapshot;
			TextRange selectionRange = view.Selection.TextRange.NormalizedTextRange;
			string indent = String.Empty;
			if (this.IsAutoIndentEnabled) {
				ITextSnapshotLine line = snapshot.Lines[snapshot.Lines.IndexOf(selectionRange.StartOffset)];
				string lineText = line.Text;
				int indentLength = 0;
				while ((indentLength < lineText.Length) && ((lineText[indentLength] == ' ') || (lineText[indentLength] == '\t')))
					indentLength++;
				indent = lineText.Substring(0, indentLength);
			}

			List<KeyValuePair<TextRange, ICodeSnippetDeclaration>> fieldRanges = new List<KeyValuePair<TextRange, ICodeSnippetDeclaration>>();
			int endOffset;
			string text = this.BuildText(view.SelectedText, indent, fieldRanges, out endOffset);

			ITextChange textChange = snapshot.CreateTextChange(TextChangeTypes.TextReplacement, new EditorViewTextChangeOptions(view) { CheckReadOnly = true });
			textChange.ReplaceText(selectionRange, text);
			if (!textChange.Apply())
				return;

			ITextSnapshot newSnapshot = view.CurrentSnapshot;
			int start = selectionRange.StartOffset;
			this.fields.Clear();
			foreach (KeyValuePair<TextRange, ICodeSnippetDeclaration> fieldRange in fieldRanges)
				this.fields.Add(new Field() { Range = new TextSnapshotRange(newSnapshot, start + fieldRange.Key.StartOffset, start + fieldRange.Key.EndOffset), Declaration = fieldRange.Value });
			this.endSnapshotRange = new TextSnapshotRange(newSnapshot, start + endOffset);

			// Without an editable field there is nothing to fill in
			int firstEditable = this.fields.FindIndex(f => f.Declaration.IsEditable);
			if (firstEditable < 0) {
				view.Selection.SelectRange(this.endSnapshotRange.StartOffset, 0);
				return;
			}

			this.OpenCore(view, null);
			if (!this.IsOpen)
				return;
			this.RegisterService<IEditorDocumentTextChangeEventSink>(this);
			if (view.SyntaxEditor != null)
				view.SyntaxEditor.PreviewKeyDown += this.OnSyntaxEditorPreviewKeyDown;
			this.ActivateField(firstEditable);
		}

		/// <summary>
		/// Gets the type of the session.
		/// </summary>
		public override IIntelliPromptSessionType SessionType {
			get {
				return IntelliPromptSessionTypes.CodeSnippetTemplate;
			}
		}

		/// <summary>
		/// Represents a field of the inserted snippet.
		/// </summary>
		private class Field {

			/// <summary>
			/// Gets or sets the declaration of the field.
			/// </summary>
			public ICodeSnippetDeclaration Declaration { get; set; }

			/// <summary>
			/// Gets or sets the range of the field's text.
			/// </summary>
			public TextSnapshotRange Range { get; set; }

		}

	}

}
