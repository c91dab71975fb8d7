using System;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives;
using Windows.System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {

	/// <summary>
	/// Represents an IntelliPrompt parameter info session: a popup with the signatures of the call at the caret, one of them selected.
	/// </summary>
	public class ParameterInfoSession : IntelliPromptSessionBase, IParameterInfoSession {

		private SignatureItemCollection items = new SignatureItemCollection();
		private ISignatureItem selection;

		/// <summary>
		/// Occurs after the <see cref="Selection"/> property has changed.
		/// </summary>
		public event EventHandler SelectionChanged;

		/// <summary>
		/// Initializes a new instance of the <see cref="ParameterInfoSession"/> class.
		/// </summary>
		public ParameterInfoSession() {
			this.IsArrowKeySelectionEnabled = true;
			this.MaxWidth = 600;
		}

		/// <summary>
		/// Gets the content of the selected signature.
		/// </summary>
		public object Content {
			get {
				if ((this.selection != null) && (this.selection.ContentProvider != null))
					return this.selection.ContentProvider.GetContent();
				return null;
			}
		}

		/// <summary>
		/// Gets or sets an object that describes where the session was opened.
		/// </summary>
		public object Context { get; set; }

		/// <summary>
		/// Creates the parameter info control shown in the popup.
		/// </summary>
		/// <returns>The parameter info control.</returns>
		protected override UIElement CreatePopupContent() {
			return new IntelliPromptParameterInfo(this) { MaxWidth = this.MaxWidth, IsSelectionPanelVisible = (this.items.Count > 1) };
		}

		/// <summary>
		/// Gets the one-based index of the selected signature, as displayed.
		/// </summary>
		public int DisplaySelectedIndex {
			get {
				return this.items.IndexOf(this.selection) + 1;
			}
		}

		/// <summary>
		/// Gets or sets whether the arrow keys select the next and previous signature.
		/// </summary>
		public bool IsArrowKeySelectionEnabled { get; set; }

		/// <summary>
		/// Gets the signatures of the session.
		/// </summary>
		public ISignatureItemCollection Items {
			get {
				return this.items;
			}
		}

		/// <summary>
		/// Gets or sets the maximum width of the popup.
		/// </summary>
		public double MaxWidth { get; set; }

		/// <summary>
		/// Releases the key handling when the session closes.
		/// </summary>
		/// <param name="view">The view the session was open in.</param>
		/// <param name="cancelled">Whether the session is cancelled.</param>
		protected override void OnClosing(IEditorView view, bool cancelled) {
			if ((view != null) && (view.SyntaxEditor != null))
				view.SyntaxEditor.PreviewKeyDown -= this.OnSyntaxEditorPreviewKeyDown;
		}

		/// <summary>
		/// Handles the keys that act on an open session before the editor's key bindings see them: Escape closes it,
		/// Up and Down select the previous and next signature when <see cref="IsArrowKeySelectionEnabled"/> is set.
		/// An open completion list takes these keys first.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event data.</param>
		private void OnSyntaxEditorPreviewKeyDown(object sender, KeyRoutedEventArgs e) {
			if ((!this.IsOpen) || (e.Handled) || (this.View.SyntaxEditor.IntelliPrompt.Sessions.Contains(IntelliPromptSessionTypes.Completion)))
				return;

			switch (e.Key) {
				case VirtualKey.Escape:
					this.Close(true);
					e.Handled = true;
					break;
				case VirtualKey.Up:
					if ((this.IsArrowKeySelectionEnabled) && (this.items.Count > 1)) {
						this.SelectPrevious();
						e.Handled = true;
					}
					break;
				case VirtualKey.Down:
					if ((this.IsArrowKeySelectionEnabled) && (this.items.Count > 1)) {
						this.SelectNext();
						e.Handled = true;
					}
					break;
			}
		}

		/// <summary>
		/// Opens the session in a view, under the caret, selecting the first signature if none is selected.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to open in.</param>
		public void Open(IEditorView view) {
			if ((this.selection == null) && (this.items.Count > 0))
				this.Selection = this.items[0];
			this.OpenCore(view, null);
			if ((this.IsOpen) && (view.SyntaxEditor != null))
				view.SyntaxEditor.PreviewKeyDown += this.OnSyntaxEditorPreviewKeyDown;
		}

		/// <summary>
		/// Refreshes the popup after the content of the signatures changed.
		/// </summary>
		public void Refresh() {
			var handler = this.SelectionChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
			this.Reposition();
		}

		/// <summary>
		/// Gets or sets the selected signature.
		/// </summary>
		public ISignatureItem Selection {
			get {
				return this.selection;
			}
			set {
				if (this.selection == value)
					return;
				this.selection = value;
				this.Refresh();
			}
		}

		/// <summary>
		/// Selects the next signature, wrapping to the first.
		/// </summary>
		public void SelectNext() {
			if (this.items.Count > 0)
				this.Selection = this.items[(this.items.IndexOf(this.selection) + 1) % this.items.Count];
		}

		/// <summary>
		/// Selects the previous signature, wrapping to the last.
		/// </summary>
		public void SelectPrevious() {
			if (this.items.Count > 0) {
				int index = this.items.IndexOf(this.selection) - 1;
				this.Selection = this.items[(index < 0 ? this.items.Count - 1 : index)];
			}
		}

		/// <summary>
		/// Gets the type of the session.
		/// </summary>
		public override IIntelliPromptSessionType SessionType {
			get {
				return IntelliPromptSessionTypes.ParameterInfo;
			}
		}

	}

}
