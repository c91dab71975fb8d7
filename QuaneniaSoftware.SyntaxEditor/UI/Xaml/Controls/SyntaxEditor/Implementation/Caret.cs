using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Products.SyntaxEditor;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {

	/// <summary>
	/// Represents the caret within the editor.
	/// </summary>
	internal class Caret : ICaret {
		/// <summary>
		/// Milliseconds per blink toggle. Zero or less makes the caret stop after its next toggle,
		/// because the timer is not restarted.
		/// </summary>
		private int blinkInterval = 500;

		private CaretStyle insertStyle;
		/// <summary>
		/// Widths are stored as bytes. The setters only accept 1 to 8, so the cast cannot overflow.
		/// </summary>
		private byte insertWidth = 1;
		private bool isVisible;
		private CaretStyle overwriteStyle = CaretStyle.Block;
		private byte overwriteWidth = 1;
		private SyntaxEditor syntaxEditor;
		/// <summary>
		/// Set by SuspendBlinking and cleared by RestartTimer. The next tick then stops the timer
		/// instead of toggling.
		/// </summary>
		private bool suspendOnNextTick;

		/// <summary>
		/// Occurs when the <see cref="IsVisible"/> property changes.
		/// </summary>
		internal event EventHandler IsVisibleChanged;

		/// <summary>
		/// Occurs when the timer should be restarted.
		/// </summary>
		internal event EventHandler TimerRestartRequested;

		/// <summary>
		/// Initializes a new <see cref="Caret"/>.
		/// </summary>
		/// <param name="syntaxEditor">The owning host.</param>
		internal Caret(SyntaxEditor syntaxEditor) {
			this.syntaxEditor = syntaxEditor;
		}

		/// <summary>
		/// Called when the <see cref="IsVisible"/> property changes.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		private void OnIsVisibleChanged(EventArgs e) {
			if (this.IsVisibleChanged != null)
				this.IsVisibleChanged(this, e);
		}

		/// <summary>
		/// Called when the timer should be restarted.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		private void OnTimerRestartRequested(EventArgs e) {
			if (this.TimerRestartRequested != null)
				this.TimerRestartRequested(this, e);
		}

		/// <summary>
		/// Processes a universal timer tick.
		/// </summary>
		/// <param name="timer">The <see cref="UniversalTimer"/> instance under which the tick occurred.</param>
		internal void ProcessUniversalTimerTick(UniversalTimer timer) {
			// A pending suspend stops the timer without toggling, so the visibility chosen in
			// SuspendBlinking stays as set.
			if (this.suspendOnNextTick) {
				this.suspendOnNextTick = false;

				timer.Stop(0);
				return;
			}

			this.IsVisible = !this.IsVisible;
			if (blinkInterval > 0)
				timer.Start(0, blinkInterval);
		}

		/// <summary>
		/// Restarts the caret timer.
		/// </summary>
		private void RestartTimer() {
			// Cleared first so the restarted timer's first tick is not swallowed by a leftover
			// suspend request.
			suspendOnNextTick = false;
			OnTimerRestartRequested(EventArgs.Empty);
		}

		/// <summary>
		/// Gets or sets the number of milliseconds between blink cycles.
		/// </summary>
		/// <value>The number of milliseconds between blink cycles.</value>
		public int BlinkInterval {
			get { return this.blinkInterval; }
			set {
				if (this.blinkInterval != value) {
					this.blinkInterval = value;
					// Any interval change shows the caret and restarts the timer, so the new
					// interval takes effect right away.
					this.ResumeBlinking();
				}
			}
		}

		/// <summary>
		/// Gets the character column where the caret occurs.
		/// </summary>
		public int CharacterColumn {
			get {
				IEditorView view = this.syntaxEditor.ActiveView;
				// Zero-based. DisplayCharacterColumn adds one.
				return view.GetCharacterColumn(this.Position);
			}
		}

		/// <summary>
		/// Gets the display column where the caret occurs.
		/// </summary>
		public int DisplayCharacterColumn {
			get {
				return this.CharacterColumn + 1;
			}
		}

		/// <summary>
		/// Gets the one-based line and character positions (character indexes may differ if tabs exist).
		/// </summary>
		/// <value>The one-based line and character positions.</value>
		[Obsolete("Use the Position property instead, as TextPosition structures now have DisplayLine and DisplayCharacter properties that are one-based.  This DisplayPosition property will be removed in a future version.")]
		public TextPosition DisplayPosition {
			get {
				TextPosition position = this.Position;
				return new TextPosition(position.Line + 1, position.Character + 1);
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="CaretStyle"/> indicating how the caret appears in Insert mode.
		/// </summary>
		/// <value>The <see cref="CaretStyle"/> indicating how the caret appears in Insert mode.</value>
		public CaretStyle InsertStyle {
			get { return this.insertStyle; }
			set {
				// There is no equality check: even an unchanged value hides the caret, then shows
				// it and restarts the timer.
				this.SuspendBlinking(false);
				this.insertStyle = value;
				this.ResumeBlinking();
			}
		}

		/// <summary>
		/// Gets or sets the width of the caret in pixels when in Insert mode (applies if <see cref="CaretStyle"/> is <see cref="CaretStyle.Line"/>).
		/// </summary>
		/// <value>The width of the caret in pixels when in Insert mode (applies if <see cref="CaretStyle"/> is <see cref="CaretStyle.Line"/>).</value>
		public int InsertWidth {
			get { return this.insertWidth; }
			set {
				// Validation comes before any state change, so a rejected width leaves the width
				// and blinking state untouched.
				if ((value <= 0) || (value > 8))
					throw new ArgumentOutOfRangeException("value", SR.GetString(SRName.ExInvalidCaretWidth));
				this.SuspendBlinking(false);
				this.insertWidth = (byte)value;
				this.ResumeBlinking();
			}
		}

		/// <summary>
		/// Gets the value indicating whether the caret is visible.
		/// </summary>
		/// <value><c>true</c> if the caret is visible; otherwise, <c>false</c>.</value>
		public bool IsVisible {
			get { return this.isVisible; }
			internal set { 
				// Raises IsVisibleChanged on every assignment, even when the value is the same.
				isVisible = value;
				this.OnIsVisibleChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets or sets the zero-based character offset of the caret.
		/// </summary>
		/// <value>The zero-based character offset of the caret.</value>
		public int Offset {
			get { return this.syntaxEditor.ActiveView.Selection.EndOffset; }
			set { this.syntaxEditor.ActiveView.Selection.StartOffset = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="CaretStyle"/> indicating how the caret appears in Overwrite mode.
		/// </summary>
		/// <value>The <see cref="CaretStyle"/> indicating how the caret appears in Overwrite mode.</value>
		public CaretStyle OverwriteStyle {
			get { return this.overwriteStyle; }
			set {
				this.SuspendBlinking(false);
				this.overwriteStyle = value;
				this.ResumeBlinking();
			}
		}

		/// <summary>
		/// Gets or sets the width of the caret in pixels when in Overwrite mode (applies if <see cref="CaretStyle"/> is <see cref="CaretStyle.Line"/>).
		/// </summary>
		/// <value>The width of the caret in pixels when in Overwrite mode (applies if <see cref="CaretStyle"/> is <see cref="CaretStyle.Line"/>).</value>
		public int OverwriteWidth {
			get { return this.overwriteWidth; }
			set {
				if ((value <= 0) || (value > 8))
					throw new ArgumentOutOfRangeException("value", SR.GetString(SRName.ExInvalidCaretWidth));
				this.SuspendBlinking(false);
				this.overwriteWidth = (byte)value;
				this.ResumeBlinking();
			}
		}

		/// <summary>
		/// Gets or sets the zero-based line and character position.
		/// </summary>
		/// <value>The zero-based line and character position.</value>
		public TextPosition Position {
			get { return this.syntaxEditor.ActiveView.Selection.EndPosition; }
			set { this.syntaxEditor.ActiveView.Selection.StartPosition = value; }
		}

		/// <summary>
		/// Resumes the blinking behavior of the caret.
		/// </summary>
		public void ResumeBlinking() {
			// Shown before the restart so blinking always resumes from a visible caret.
			this.IsVisible = true;
			this.RestartTimer();
		}

		/// <summary>
		/// Suspends the blinking behavior of the caret.
		/// </summary>
		/// <param name="show">Indicates whether to show the caret while blinking is suspended.</param>
		public void SuspendBlinking(bool show) {
			// Consumed by the next timer tick, which stops the timer instead of toggling
			// visibility.
			this.suspendOnNextTick = true;
			this.IsVisible = show;
		}

	}
}
