using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {

	/// <summary>
	/// Represents an IntelliPrompt quick info session: a popup with information about the text it is opened over.
	/// </summary>
	public class QuickInfoSession : IntelliPromptSessionBase, IQuickInfoSession {

		private TextSnapshotRange? snapshotRange;

		/// <summary>
		/// Initializes a new instance of the <see cref="QuickInfoSession"/> class.
		/// </summary>
		public QuickInfoSession() {
			this.ControlKeyDownOpacity = 0.15;
			this.MaxWidth = 600;
		}

		/// <summary>
		/// Gets or sets the content shown in the popup.
		/// </summary>
		public object Content { get; set; }

		/// <summary>
		/// Gets or sets the object that describes what the session was opened for; a provider compares it to find an already open session.
		/// </summary>
		public object Context { get; set; }

		/// <summary>
		/// Gets or sets the opacity of the popup while the Ctrl key is down, so the text under it can be seen.
		/// </summary>
		public double ControlKeyDownOpacity { get; set; }

		/// <summary>
		/// Creates the quick info control shown in the popup.
		/// </summary>
		/// <returns>The quick info control.</returns>
		protected override UIElement CreatePopupContent() {
			return new IntelliPromptQuickInfo(this) { MaxWidth = this.MaxWidth };
		}

		/// <summary>
		/// Returns the offset the popup is placed under: the start of the text the session was opened over.
		/// </summary>
		/// <returns>The offset.</returns>
		protected override int GetPlacementOffset() {
			if (this.snapshotRange.HasValue)
				return this.snapshotRange.Value.TranslateTo(this.View.CurrentSnapshot).StartOffset;
			return base.GetPlacementOffset();
		}

		/// <summary>
		/// Gets or sets the maximum width of the popup.
		/// </summary>
		public double MaxWidth { get; set; }

		/// <summary>
		/// Opens the session in a view, under the text range of the current snapshot.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to open in.</param>
		/// <param name="textRange">The range of text the information is about.</param>
		public void Open(IEditorView view, TextRange textRange) {
			if (view == null)
				throw new ArgumentNullException("view");
			this.Open(view, new TextSnapshotRange(view.CurrentSnapshot, textRange));
		}

		/// <summary>
		/// Opens the session in a view, under a snapshot range.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to open in.</param>
		/// <param name="snapshotRange">The range of text the information is about.</param>
		public void Open(IEditorView view, TextSnapshotRange snapshotRange) {
			this.snapshotRange = snapshotRange;
			this.OpenCore(view, null);
		}

		/// <summary>
		/// Opens the session in a view, placed relative to an element.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to open in.</param>
		/// <param name="placement">Where the popup goes relative to <paramref name="placementRectangle"/>.</param>
		/// <param name="placementTarget">The element <paramref name="placementRectangle"/> is relative to.</param>
		/// <param name="placementRectangle">The rectangle the popup is placed next to.</param>
		public void Open(IEditorView view, PlacementMode placement, UIElement placementTarget, Rect placementRectangle) {
			if (view == null)
				throw new ArgumentNullException("view");

			this.snapshotRange = null;
			Rect rect = placementRectangle;
			if ((placementTarget != null) && (view.VisualElement != null) && (placementTarget != view.VisualElement))
				rect = placementTarget.TransformToVisual(view.VisualElement).TransformBounds(rect);

			// The base places the popup under the rectangle; other placements move the rectangle so that holds
			switch (placement) {
				case PlacementMode.Top:
					rect = new Rect(rect.X, rect.Y, rect.Width, 0);
					break;
				case PlacementMode.Right:
					rect = new Rect(rect.Right, rect.Y, 0, 0);
					break;
				case PlacementMode.Left:
					rect = new Rect(rect.X, rect.Y, 0, 0);
					break;
			}
			this.OpenCore(view, rect);
		}

		/// <summary>
		/// Gets the type of the session.
		/// </summary>
		public override IIntelliPromptSessionType SessionType {
			get {
				return IntelliPromptSessionTypes.QuickInfo;
			}
		}

	}

}
