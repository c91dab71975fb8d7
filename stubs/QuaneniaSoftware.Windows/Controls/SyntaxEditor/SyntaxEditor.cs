// Stand-in for the maker's WPF syntax editor (QuaneniaSoftware.Windows.Controls.SyntaxEditor.SyntaxEditor), which no
// registry serves: a plain text box kept in step with an editor document of the text framework (no highlighting, no
// outlining); the document's language lexes and parses as the text changes.
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;

namespace QuaneniaSoftware.Windows.Controls.SyntaxEditor {
	/// <summary>
	/// Edits the text of an <see cref="IEditorDocument"/>.
	/// </summary>
	public class SyntaxEditor : Control {

		private readonly TextBox textBox;
		private IEditorDocument document;
		private bool isUpdatingText;

		/// <summary>
		/// Occurs when the selection (or the caret) of a view moves, or a view gets or loses the focus.
		/// </summary>
		public event EventHandler<EditorViewSelectionEventArgs> ViewSelectionChanged;

		/// <summary>
		/// Initializes a new instance with a new empty document.
		/// </summary>
		public SyntaxEditor() {
			this.textBox = new TextBox {
				AcceptsReturn = true,
				AcceptsTab = true,
				FontFamily = new FontFamily("Consolas"),
				HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
				VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
				BorderThickness = new Thickness(0)
			};
			this.textBox.SetBinding(Control.BackgroundProperty, new System.Windows.Data.Binding("Background") { Source = this });
			this.AddVisualChild(this.textBox);
			this.AddLogicalChild(this.textBox);

			this.ActiveView = new EditorView(this);
			this.Caret = new Caret(this);

			this.textBox.TextChanged += this.OnTextBoxTextChanged;
			this.textBox.SelectionChanged += (s, e) => this.OnViewSelectionChanged();
			this.textBox.GotKeyboardFocus += (s, e) => this.OnViewSelectionChanged();
			this.textBox.LostKeyboardFocus += (s, e) => this.OnViewSelectionChanged();

			this.Document = new EditorDocument();
		}

		/// <summary>Identifies the <see cref="Text"/> dependency property.</summary>
		public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(SyntaxEditor),
			new FrameworkPropertyMetadata(String.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnTextPropertyChanged));

		/// <summary>Gets the view of the document.</summary>
		public EditorView ActiveView { get; private set; }

		/// <summary>Gets the caret.</summary>
		public Caret Caret { get; private set; }

		/// <summary>Gets or sets the edited document.</summary>
		public IEditorDocument Document {
			get { return this.document; }
			set {
				if (value == null) throw new ArgumentNullException("value");
				if (this.document != null) {
					this.document.RemoveTextChangedEventHandler(this.OnDocumentTextChanged);
					this.document.IsReadOnlyChanged -= this.OnDocumentIsReadOnlyChanged;
				}
				this.document = value;
				this.document.AddTextChangedEventHandler(this.OnDocumentTextChanged);
				this.document.IsReadOnlyChanged += this.OnDocumentIsReadOnlyChanged;
				this.textBox.IsReadOnly = this.document.IsReadOnly;
				this.UpdateTextBoxText();
			}
		}

		/// <summary>Gets or sets the text of the document.</summary>
		public string Text {
			get { return (string)this.GetValue(TextProperty); }
			set { this.SetValue(TextProperty, value); }
		}

		internal TextBox TextBox {
			get { return this.textBox; }
		}

		/// <summary>
		/// Gets the document offset of a text box offset (the text box writes line ends as CR LF, the document as LF).
		/// </summary>
		internal int ToDocumentOffset(int textBoxOffset) {
			string text = this.textBox.Text;
			int documentOffset = 0;
			for (int index = 0; (index < textBoxOffset) && (index < text.Length); index++) {
				if (text[index] != '\r') documentOffset++;
			}
			return documentOffset;
		}

		/// <summary>
		/// Gets the text box offset of a document offset.
		/// </summary>
		internal int ToTextBoxOffset(int documentOffset) {
			string text = this.textBox.Text;
			int index = 0;
			for (int count = 0; (index < text.Length) && (count < documentOffset); index++) {
				if (text[index] != '\r') count++;
			}
			return index;
		}

		private void OnDocumentIsReadOnlyChanged(object sender, EventArgs e) {
			this.textBox.IsReadOnly = this.document.IsReadOnly;
		}

		private static void OnTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			SyntaxEditor editor = (SyntaxEditor)d;
			string text = (string)e.NewValue ?? String.Empty;
			if (editor.document.CurrentSnapshot.Text != text) editor.document.SetText(text);
		}

		private void OnDocumentTextChanged(object sender, TextSnapshotChangedEventArgs e) {
			this.SetCurrentValue(TextProperty, this.document.CurrentSnapshot.Text);
			if (!this.isUpdatingText) this.Dispatcher.BeginInvoke(new Action(this.UpdateTextBoxText));
		}

		private void OnTextBoxTextChanged(object sender, TextChangedEventArgs e) {
			if (this.isUpdatingText) return;
			this.isUpdatingText = true;
			try {
				this.document.SetText(TextChangeTypes.Typing, this.textBox.Text.Replace("\r\n", "\n"));
			}
			finally {
				this.isUpdatingText = false;
			}
		}

		private void OnViewSelectionChanged() {
			var handler = this.ViewSelectionChanged;
			if (handler != null) handler(this, new EditorViewSelectionEventArgs(this.ActiveView));
		}

		private void UpdateTextBoxText() {
			string text = this.document.CurrentSnapshot.Text;
			if (this.textBox.Text.Replace("\r\n", "\n") == text) return;
			this.isUpdatingText = true;
			try {
				this.textBox.Text = text;
			}
			finally {
				this.isUpdatingText = false;
			}
		}

		/// <inheritdoc/>
		protected override IEnumerator LogicalChildren {
			get { return new object[] { this.textBox }.GetEnumerator(); }
		}

		/// <inheritdoc/>
		protected override int VisualChildrenCount {
			get { return 1; }
		}

		/// <inheritdoc/>
		protected override Visual GetVisualChild(int index) {
			if (index != 0) throw new ArgumentOutOfRangeException("index");
			return this.textBox;
		}

		/// <inheritdoc/>
		protected override Size MeasureOverride(Size constraint) {
			this.textBox.Measure(constraint);
			return this.textBox.DesiredSize;
		}

		/// <inheritdoc/>
		protected override Size ArrangeOverride(Size arrangeBounds) {
			this.textBox.Arrange(new Rect(arrangeBounds));
			return arrangeBounds;
		}

		/// <inheritdoc/>
		protected override void OnGotKeyboardFocus(System.Windows.Input.KeyboardFocusChangedEventArgs e) {
			base.OnGotKeyboardFocus(e);
			if (e.NewFocus == this) this.textBox.Focus();
		}

	}
}
