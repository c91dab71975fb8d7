using System;
using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins;
using Windows.Foundation;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {

	/// <summary>
	/// Represents the result of a hit test on a <see cref="SyntaxEditor"/>: the view, margin, view line and
	/// character under a point.
	/// </summary>
	internal class HitTestResult : IHitTestResult {

		/// <summary>
		/// Initializes a new instance of the <see cref="HitTestResult"/> class by testing a point.
		/// </summary>
		/// <param name="syntaxEditor">The <see cref="SyntaxEditor"/> to test.</param>
		/// <param name="location">The point, relative to the <paramref name="syntaxEditor"/>.</param>
		public HitTestResult(SyntaxEditor syntaxEditor, Point location) {
			this.Location = location;
			this.Offset = -1;
			this.Position = TextPosition.Empty;
			this.Type = HitTestResultType.None;
			if ((syntaxEditor == null) || (syntaxEditor.Views == null))
				return;

			foreach (Primitives.EditorView view in syntaxEditor.Views) {
				Point viewPoint = syntaxEditor.TransformToVisual(view).TransformPoint(location);
				if ((viewPoint.X < 0) || (viewPoint.Y < 0) || (viewPoint.X >= view.ActualWidth) || (viewPoint.Y >= view.ActualHeight))
					continue;

				this.View = view;
				this.Snapshot = view.CurrentSnapshot;
				Point textAreaPoint = view.TransformToTextArea(viewPoint);
				this.ViewLine = view.GetViewLineAtY(textAreaPoint.Y);

				// Margins come first: a point over one is not over the text area
				if (view.Margins != null) {
					foreach (IEditorViewMargin margin in view.Margins) {
						FrameworkElement element = margin.VisualElement;
						if ((element == null) || (element.Visibility != Visibility.Visible))
							continue;
						Point marginPoint = syntaxEditor.TransformToVisual(element).TransformPoint(location);
						if ((marginPoint.X >= 0) && (marginPoint.Y >= 0) && (marginPoint.X < element.ActualWidth) && (marginPoint.Y < element.ActualHeight)) {
							this.ViewMargin = margin;
							this.Type = HitTestResultType.ViewMargin;
							return;
						}
					}
				}

				if (this.ViewLine == null) {
					this.Type = HitTestResultType.ViewTextArea;
					return;
				}

				int characterIndex = this.ViewLine.LocationToCharacterIndex(textAreaPoint.X, LocationToPositionAlgorithm.Absolute);
				this.Offset = this.ViewLine.LocationToOffset(textAreaPoint.X, LocationToPositionAlgorithm.BestFit);
				this.Position = view.OffsetToPosition(this.Offset);
				if ((characterIndex < 0) || (characterIndex >= this.ViewLine.CharacterCount)) {
					this.Type = HitTestResultType.ViewTextAreaOverLine;
					return;
				}

				TagSnapshotRange<IIntraTextSpacerTag> spacerTag = this.ViewLine.GetIntraTextSpacerTag(characterIndex);
				if (spacerTag != null) {
					this.IntraTextSpacerTag = spacerTag;
					this.Type = HitTestResultType.ViewTextAreaOverIntraTextSpacer;
				}
				else
					this.Type = HitTestResultType.ViewTextAreaOverCharacter;
				return;
			}
		}

		/// <summary>
		/// Gets the intra-text spacer tag under the point.
		/// </summary>
		public TagSnapshotRange<IIntraTextSpacerTag> IntraTextSpacerTag { get; private set; }

		/// <summary>
		/// Gets the point that was tested.
		/// </summary>
		public Point Location { get; private set; }

		/// <summary>
		/// Gets the offset nearest to the point, or <c>-1</c>.
		/// </summary>
		public int Offset { get; private set; }

		/// <summary>
		/// Gets the position nearest to the point, or <see cref="TextPosition.Empty"/>.
		/// </summary>
		public TextPosition Position { get; private set; }

		/// <summary>
		/// Gets the snapshot that the offset and position refer to.
		/// </summary>
		public ITextSnapshot Snapshot { get; private set; }

		/// <summary>
		/// Gets the part of the control under the point.
		/// </summary>
		public HitTestResultType Type { get; private set; }

		/// <summary>
		/// Gets the view under the point.
		/// </summary>
		public IEditorView View { get; private set; }

		/// <summary>
		/// Gets the view line at the vertical location of the point.
		/// </summary>
		public IEditorViewLine ViewLine { get; private set; }

		/// <summary>
		/// Gets the margin under the point.
		/// </summary>
		public IEditorViewMargin ViewMargin { get; private set; }
	}
}
