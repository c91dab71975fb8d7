using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Utility;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting;
using Windows.Foundation;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides the base requirements for a view that displays the current snapshot of a document as view lines.
	/// </summary>
	public interface ITextView {

		/// <summary>
		/// Occurs after the view's margins have been destroyed.
		/// </summary>
		event EventHandler MarginsDestroyed;

		/// <summary>
		/// Occurs after the text area has laid out its view lines.
		/// </summary>
		event EventHandler<TextViewTextAreaLayoutEventArgs> TextAreaLayout;

		/// <summary>
		/// Gets the manager of the collapsed regions of the view.
		/// </summary>
		ICollapsedRegionManager CollapsedRegionManager { get; }

		/// <summary>
		/// Creates a tag aggregator for the view, which gathers tags of type <typeparamref name="T"/> from the document's and the view's taggers.
		/// </summary>
		/// <typeparam name="T">The type of tag.</typeparam>
		/// <returns>The <see cref="ITagAggregator{T}"/> that was created.</returns>
		ITagAggregator<T> CreateTagAggregator<T>() where T : ITag;

		/// <summary>
		/// Gets the snapshot the view currently displays.
		/// </summary>
		ITextSnapshot CurrentSnapshot { get; }

		/// <summary>
		/// Gets the highlighting style registry the view draws with.
		/// </summary>
		IHighlightingStyleRegistry HighlightingStyleRegistry { get; }

		/// <summary>
		/// Returns the position of an offset within the view's current snapshot.
		/// </summary>
		/// <param name="offset">The offset.</param>
		/// <returns>The <see cref="TextPosition"/> of the offset.</returns>
		TextPosition OffsetToPosition(int offset);

		/// <summary>
		/// Returns the offset of a position within the view's current snapshot.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <returns>The offset of the position.</returns>
		int PositionToOffset(TextPosition position);

		/// <summary>
		/// Gets the properties of the view, where features keep per-view data.
		/// </summary>
		PropertyDictionary Properties { get; }

		/// <summary>
		/// Gets the editor that owns the view.
		/// </summary>
		SyntaxEditor SyntaxEditor { get; }

		/// <summary>
		/// Transforms a point from the text area's coordinates to the view's coordinates.
		/// </summary>
		/// <param name="point">The point in text area coordinates.</param>
		/// <returns>The point in view coordinates.</returns>
		Point TransformFromTextArea(Point point);

		/// <summary>
		/// Transforms a rectangle from the text area's coordinates to the view's coordinates.
		/// </summary>
		/// <param name="rect">The rectangle in text area coordinates.</param>
		/// <returns>The rectangle in view coordinates.</returns>
		Rect TransformFromTextArea(Rect rect);

		/// <summary>
		/// Transforms a point from the view's coordinates to the text area's coordinates.
		/// </summary>
		/// <param name="point">The point in view coordinates.</param>
		/// <returns>The point in text area coordinates.</returns>
		Point TransformToTextArea(Point point);

		/// <summary>
		/// Transforms a rectangle from the view's coordinates to the text area's coordinates.
		/// </summary>
		/// <param name="rect">The rectangle in view coordinates.</param>
		/// <returns>The rectangle in text area coordinates.</returns>
		Rect TransformToTextArea(Rect rect);

		/// <summary>
		/// Gets the options the view formats its lines with.
		/// </summary>
		ITextViewLineFormattingOptions ViewLineFormattingOptions { get; }

		/// <summary>
		/// Gets the view lines that are currently visible.
		/// </summary>
		ITextViewLineCollection VisibleViewLines { get; }

		/// <summary>
		/// Gets the element that displays the view.
		/// </summary>
		FrameworkElement VisualElement { get; }

	}

}
