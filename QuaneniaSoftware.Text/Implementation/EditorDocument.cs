namespace QuaneniaSoftware.Text.Implementation {

	using System;

	/// <summary>
	/// Represents a code document that is edited in an editor. It is modified while its undo
	/// history is away from the last save point.
	/// </summary>
	public class EditorDocument : CodeDocument, IEditorDocument {

		/// <summary>
		/// Occurs after the <see cref="IsModified"/> property has changed.
		/// </summary>
		public event EventHandler IsModifiedChanged;

		/// <summary>
		/// Occurs after the <see cref="CodeDocument.IsReadOnly"/> property has changed.
		/// </summary>
		public event EventHandler IsReadOnlyChanged;

		/// <summary>
		/// Occurs after the <see cref="CodeDocument.TabSize"/> property has changed.
		/// </summary>
		public event EventHandler TabSizeChanged;

		/// <summary>
		/// Initializes a new instance of the <see cref="EditorDocument"/> class.
		/// </summary>
		public EditorDocument() {
			this.UndoHistoryCore.IsAtSavePointChanged += (sender, e) => this.OnIsModifiedChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Gets or sets whether the document has changed since it was last saved. Setting it to
		/// <c>false</c> makes the current text the saved state; setting it to <c>true</c> keeps the
		/// document modified until it is next set to <c>false</c>.
		/// </summary>
		public bool IsModified {
			get { return !this.UndoHistoryCore.IsAtSavePoint; }
			set {
				if (value)
					this.UndoHistoryCore.ClearSavePoint();
				else
					this.UndoHistoryCore.SetSavePoint();
			}
		}

		/// <summary>
		/// Gets or sets whether the document is read-only.
		/// </summary>
		public override bool IsReadOnly {
			get { return base.IsReadOnly; }
			set {
				if (base.IsReadOnly != value) {
					base.IsReadOnly = value;
					this.RaiseEvent(this.IsReadOnlyChanged);
				}
			}
		}

		/// <summary>
		/// Raises <see cref="IsModifiedChanged"/>.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected virtual void OnIsModifiedChanged(EventArgs e) {
			this.RaiseEvent(this.IsModifiedChanged);
		}

		/// <summary>
		/// Calls an event handler with this document as the sender.
		/// </summary>
		private void RaiseEvent(EventHandler handler) {
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		/// <summary>
		/// Gets or sets the number of columns between tab stops.
		/// </summary>
		public override int TabSize {
			get { return base.TabSize; }
			set {
				if (base.TabSize != value) {
					base.TabSize = value;
					this.RaiseEvent(this.TabSizeChanged);
				}
			}
		}

		/// <summary>
		/// Returns a string describing the document.
		/// </summary>
		public override string ToString() {
			return "EditorDocument[" + (this.FileName ?? this.UniqueId.ToString()) + "]";
		}
	}
}
