using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using QuaneniaSoftware.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives {

	/// <devdoc>
	///   Represents the main view of a syntax editor.
	/// </devdoc>
	public partial class EditorView : TextView,
		QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorView,
		ITextView,
		ITextPositionFinder,
		ITextViewLineFormattingOptions,
		QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewIntelliPrompt,
		QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewScroller,
		QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewSearcher,
		QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewTextChangeActions,
		QuaneniaSoftware.Text.Tagging.ITextViewTaggerProvider {

		#region Types

		#region EditorView.ViewLineMeasurePanel Class

		/// <summary>
		///   Provides a panel for measuring view lines that have been materialized.
		/// </summary>
		private class ViewLineMeasurePanel : Panel {

			/// <summary>
			///   When implemented in a derived class, returns class-specific arrangement to child
			///   elements.
			/// </summary>
			/// <param name="finalSize">The final area within the parent that this object should use to arrange itself and its children.</param>
			/// <returns>Size</returns>
			protected override Size ArrangeOverride(Size finalSize) {
				// Every child is given the whole final rectangle, so children overlay one another
				// at the origin rather than stacking.
				foreach (UIElement child in this.Children)
					child.Arrange(new Rect(0, 0, finalSize.Width, finalSize.Height));
				return finalSize; // Returns the final Arrange size
			}

			/// <summary>
			///   When implemented in a derived class, returns class-specific measurement logic
			///   given the specified available size.
			/// </summary>
			/// <param name="availableSize">The available size that was given by the parent.</param>
			/// <returns>Size</returns>
			protected override Size MeasureOverride(Size availableSize) {
				// Children are measured before the view lines so their desired sizes are current
				// even when view line measuring is off.
				foreach (UIElement child in this.Children)
					child.Measure(availableSize);

				// The result is dereferenced without a null check, so this panel must only ever
				// sit inside an EditorView.
				EditorView view = VisualTreeHelperExtended.GetAncestor<EditorView>(this);
				if (view.IsViewLineMeasureEnabledResolved) {
					// An infinite available size passes through to the view line measure
					// unchanged; only finite sizes clamp the result below.
					Size result = view.MeasureAllViewLines(availableSize);
					// A finite width caps the result, e.g. lines measuring 900 wide in 600
					// available report 600.
					if (!Double.IsPositiveInfinity(availableSize.Width))
						result.Width = Math.Min(availableSize.Width, result.Width);
					if (!Double.IsPositiveInfinity(availableSize.Height))
						result.Height = Math.Min(availableSize.Height, result.Height);
					return result;
				}

				// With view line measuring off, the panel asks its parent for no space at all.
				return new Size(0, 0);
			}

		}

		#endregion

		#region EditorView.TransformCachedData Class

		/// <summary>
		///   Represents cached transform data.
		/// </summary>
		private class TransformCachedData {

			/// <summary>
			/// Clearing all three values forces them to be computed again on the next request, so
			/// call this whenever layout or the viewport changes.
			/// </summary>
			public void Reset() {
				this.TextAreaViewportBounds = null;
				this.TransformFromTextArea = null;
				this.TransformToTextArea = null;
			}
			/// <summary>
			/// Null here means the bounds have not been computed since the last reset.
			/// </summary>
			public Rect? TextAreaViewportBounds { get; set; }
			public GeneralTransform TransformFromTextArea { get; set; }
			public GeneralTransform TransformToTextArea { get; set; }
			
		}

		#endregion

		#region EditorView.ScrollBarTrayContainer Class

		/// <summary>
		///   Serves as an external container to hold the scroll bar tray.
		/// </summary>
		private class ScrollBarTrayContainer : Grid {
		}

		#endregion

		#region EditorView.WatermarkPanel Class

		/// <summary>
		///   Represents a panel that contains an optional watermark element at the top.
		/// </summary>
		private class WatermarkPanel : Panel {

			/// <summary>
			/// Only the first child is treated as the watermark; any other children are never
			/// arranged.
			/// </summary>
			protected override Size ArrangeOverride(Size finalSize) {
				if (this.Children.Count > 0) {
					FrameworkElement watermarkElement = this.Children[0] as FrameworkElement;
					if (watermarkElement != null)
						watermarkElement.Arrange(new Rect(0, 0, finalSize.Width, watermarkElement.DesiredSize.Height));
				}

				return finalSize;
			}

			/// <summary>
			/// The base measure runs first, but its result is discarded.
			/// </summary>
			protected override Size MeasureOverride(Size constraint) {
				base.MeasureOverride(constraint);
				if (this.Children.Count > 0) {
					var watermarkElement = this.Children[0] as FrameworkElement;
					if (watermarkElement != null)
						watermarkElement.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
				}
				// Reporting zero means the watermark never adds to the size of the view.
				return new Size(0, 0);
			}

		}

		#endregion

		#region EditorView.Flags Enum

		/// <summary>
		///   Defines various view flags.
		/// </summary>
		[Flags]
		private enum Flags {
			/// <summary>
			///   The control has focus.
			/// </summary>
			HasFocus = 0x00000001,

			/// <summary>
			///   The view will scroll the caret into view when the selection changes.
			/// </summary>
			ScrollToCaretOnSelectionChange = 0x00000002,

			/// <summary>
			///   The view will allow a selection change to occur without updating the search start offset.
			/// </summary>
			PreventSearchStartOffsetReset = 0x00000004,

			/// <summary>
			///   The view requires layout.
			/// </summary>
			RequiresViewLineLayout = 0x00000010,

			/// <summary>
			///   The view is performing layout.
			/// </summary>
			IsPerformingViewLineLayout = 0x00000020,

			/// <summary>
			///   The view has valid transform cached data that should be used.
			/// </summary>
			UseTransformCachedData = 0x00000040,

			/// <summary>
			///   The view is gaining focus.
			/// </summary>
			IsFocusingWithMouse = 0x00000080,

			/// <summary>
			///   The drop caret is visible.
			/// </summary>
			IsDropCaretVisible = 0x00000100,

			/// <summary>
			///   Indicates a watermark has been applied.
			/// </summary>
			HasWatermark = 0x00008000,
		}

		#endregion

		#region EditorView.SelectionState Enum

		/// <summary>
		///   Defines the possible selection states within the view.
		/// </summary>
		private enum SelectionState {
			/// <summary>
			///   The control is not making an active selection.
			/// </summary>
			None = 0,

			/// <summary>
			///   Characters are being selected.
			/// </summary>
			SelectingContinuousStreamCharacters,

			/// <summary>
			///   Words are being selected.
			/// </summary>
			SelectingContinuousStreamWords,

			/// <summary>
			///   Characters are being selected.
			/// </summary>
			SelectingBlockCharacters,

			/// <summary>
			///   Words are being selected.
			/// </summary>
			SelectingBlockWords,

			/// <summary>
			///   The selection gripper for the start of the selection is being used.
			/// </summary>
			SelectingViaStartSelectionGripper,

			/// <summary>
			///   The selection gripper for the end of the selection is being used.
			/// </summary>
			SelectingViaEndSelectionGripper,

			/// <summary>
			///   Drag and drop is ready to start.
			/// </summary>
			DragDropReady,

			/// <summary>
			///   View panning is active.
			/// </summary>
			Panning
		}

		#endregion

		#endregion

	}
}
