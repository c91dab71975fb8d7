using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments.Implementation;
using Windows.Foundation;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {
	/// <summary>
	/// Represents a text view caret manager.
	/// </summary>
	internal class EditorViewCaret : AdornmentManagerBase<IEditorView> {

		private int assetCacheVersion;
		private IAdornment caretAdornment;
		private TextPosition position;

		/// <summary>
		/// Initializes a new instance of the <see cref="EditorViewCaret"/> class.
		/// </summary>
		/// <param name="view">The associated <see cref="IEditorView"/>.</param>
		public EditorViewCaret(IEditorView view)
			: base(view, AdornmentLayerDefinitions.Caret, false) {

			// The rectangle ignores hit testing so pointer input reaches the text beneath it. It
			// starts at opacity 0, so the caret stays hidden until IsCaretVisible is set.
			var caretElement = new Rectangle();
			caretElement.IsHitTestVisible = false;
			caretElement.Opacity = 0;

			this.caretAdornment = this.AdornmentLayer.AddAdornment(caretElement, new Point(0, 0), this, null);

			view.TextAreaLayout += OnViewTextAreaLayout;
		}

		/// <summary>
		/// Checks to see if the assets need to be updated due to cache changes.
		/// </summary>
		private void CheckForAssetCacheUpdate() {
			var view = this.View;
			if (view != null) {
				var cacheData = view.SyntaxEditor.RenderingCache[view];
				// The brush is reassigned only when the rendering cache version changes, not on
				// every layout pass.
				if (cacheData.Version != this.assetCacheVersion) {
					this.assetCacheVersion = cacheData.Version;

					// Update assets
					var element = (Rectangle)this.caretAdornment.VisualElement;
					element.Fill = cacheData.CaretBrush;
				}
			}
		}

		/// <summary>
		/// Returns the caret bounds.
		/// </summary>
		/// <returns>The caret bounds.</returns>
		private Rect GetCaretBounds() {
			var bounds = this.View.GetCharacterBounds(this.position);
			if (!bounds.IsYValid)
				return Rect.Empty;

			var caret = this.View.SyntaxEditor.Caret;
			var caretStyle = (this.IsOverwriteModeActive ? caret.OverwriteStyle : caret.InsertStyle);
			var caretThickness = (this.IsOverwriteModeActive ? caret.OverwriteWidth : caret.InsertWidth);

			var boundsRect = bounds.Rect;

			if (boundsRect.IsEmpty)
				return Rect.Empty;

			// X and Width are rounded so the caret sits on whole-pixel coordinates.
			boundsRect.X = System.Math.Round(boundsRect.X);
			boundsRect.Width = System.Math.Round(boundsRect.Width);

			switch (caretStyle) {
				case CaretStyle.Block:
					return boundsRect;
				case CaretStyle.HorizontalUnderline:
					return new Rect(
						boundsRect.X,
						boundsRect.Bottom - caretThickness,
						boundsRect.Width,
						caretThickness
					);
				// The vertical bar sits on the leading edge of the character. For right-to-left
				// text that is the right side; for example, Right 50 with thickness 2 gives X 48.
				default:
					if (bounds.IsLeftToRight)
						return new Rect(boundsRect.X, boundsRect.Y, caretThickness, boundsRect.Height);
					return new Rect(boundsRect.Right - caretThickness, boundsRect.Y, caretThickness, boundsRect.Height);
			}
		}

		/// <summary>
		/// Gets a value indicating whether the caret is visible.
		/// </summary>
		/// <value><c>true</c> if the caret is visible; otherwise, <c>false</c>.</value>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal bool IsCaretVisible {
			get { return (this.caretAdornment.VisualElement.Opacity > 0); }
			// In overwrite mode the caret is drawn at 0.3 opacity so the character under the block
			// still shows through.
			set { ((Rectangle)this.caretAdornment.VisualElement).Opacity = (value ? (this.IsOverwriteModeActive ? 0.3 : 1.0) : 0.0); }
		}

		/// <summary>
		/// Gets a value indicating whether overwrite mode is active.
		/// </summary>
		/// <value><c>true</c> if overwrite mode is active; otherwise, <c>false</c>.</value>
		private bool IsOverwriteModeActive {
			// Overwrite styling applies only with an empty selection; with text selected, the
			// insert style and width are used.
			get { return (this.View.SyntaxEditor.IsOverwriteModeActive && this.View.Selection.IsZeroLength); }
		}

		/// <summary>
		/// Occurs when  the text area layout is changed.
		/// </summary>
		/// <param name="sender">The object that sent the event.</param>
		/// <param name="e">An <see cref="TextViewTextAreaLayoutEventArgs"/> that contains event data.</param>
		private void OnViewTextAreaLayout(object sender, TextViewTextAreaLayoutEventArgs e) {
			this.CheckForAssetCacheUpdate();

			// The position is the same, but layout may have moved its pixel bounds, so the caret
			// is placed again.
			this.SetCaretPosition(this.position);
		}

		/// <summary>
		/// Sets the caret's position.
		/// </summary>
		/// <param name="newPosition">The new <see cref="TextPosition"/>.</param>
		internal void SetCaretPosition(TextPosition newPosition) {
			this.position = newPosition;

			var bounds = this.GetCaretBounds();
			var caretElement = (Rectangle)this.caretAdornment.VisualElement;

			// Hide if nothing to show
			if (bounds.IsEmpty) {
				// Zero width hides the caret without touching Opacity, so the IsCaretVisible state
				// survives until valid bounds return.
				caretElement.Width = 0;
				return;
			}

			this.caretAdornment.Location = new Point(bounds.Left, bounds.Top);
			caretElement.Width = bounds.Width;
			caretElement.Height = bounds.Height;
		}

		/// <summary>
		/// Occurs when the adornment manager is closed.
		/// </summary>
		protected override void OnClosed() {
			// Unhook before removing the adornment so later layout passes no longer reach this
			// closed manager.
			this.View.TextAreaLayout -= OnViewTextAreaLayout;

			this.AdornmentLayer.RemoveAdornment(this.caretAdornment);

			// Base logic
			base.OnClosed();
		}

	}

}
