using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Utility;
using Range = QuaneniaSoftware.Text.Utility.Range;
using System;
using System.Collections.Generic;
using Windows.UI.Xaml.Media;
using Windows.Foundation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {
	/// <summary>
	/// Provides support for building a <see cref="Geometry"/> instance for text range spans, such as bookmark spans.
	/// </summary>
	internal static class SpanGeometryBuilder {

		/// <summary>
		/// Returns the block geometry for the specified <see cref="TextPositionRange"/>. 
		/// </summary>
		/// <param name="view">The view.</param>
		/// <param name="positionRange">The position range.</param>
		/// <exception cref="ArgumentNullException"><paramref name="view"/> is a null reference (<b>Nothing</b> in Visual Basic).</exception>
		internal static Geometry GetBlockGeometry(IEditorView view, TextPositionRange positionRange) {
			// Normalizing puts FirstPosition before LastPosition. A zero-length range has nothing
			// to draw and returns null.
			positionRange.Normalize();
			if (positionRange.IsZeroLength) return null;

			// Works on a copy, so adding adjacent lines leaves the view's own collection
			// untouched.
			List<IEditorViewLine> lines = new List<IEditorViewLine>(view.VisibleViewLines);
			if ((lines == null) || (lines.Count == 0)) return null;

			// Add a line before and after
			IEditorViewLine adjacentLine = lines[0].PreviousLine;
			// One line just outside the visible area is added at each end. This lets shapes that
			// cross the view edge still be merged. Those lines may have invalid Y values, which
			// the Update methods repair.
			if (adjacentLine != null) lines.Insert(0, adjacentLine);
			adjacentLine = lines[lines.Count - 1].NextLine;
			if (adjacentLine != null) lines.Add(adjacentLine);

			PathGeometry geometry = new PathGeometry();
			// Nonzero fill unions overlapping rectangles. Even-odd would leave holes where the
			// per-line blocks and merge bridges overlap.
			geometry.FillRule = FillRule.Nonzero;

			IList<IList<TextBounds>> viewLineBoundsList = new List<IList<TextBounds>>();

			// Determine the range to use for the first/last lines to align boxes vertically
			TextPosition firstPosition = positionRange.FirstPosition;
			TextPosition lastPosition = positionRange.LastPosition;
			IEditorViewLine firstLine = view.GetViewLine(firstPosition);
			IEditorViewLine lastLine = view.GetViewLine(lastPosition);

			TextBounds firstBounds = firstLine.GetCharacterBounds(firstPosition);
			TextBounds lastBounds = lastLine.GetCharacterBounds(lastPosition);
			// The block's columns run from the first character's x to the last character's x.
			// Right-to-left characters use their right edge. Normalize orders Min and Max for
			// either direction.
			Range horizontalRangeForExtremeLines = new Range((int)Math.Round(firstBounds.IsLeftToRight ? firstBounds.Left : firstBounds.Right), (int)Math.Round(lastBounds.IsLeftToRight ? lastBounds.Left : lastBounds.Right));
			horizontalRangeForExtremeLines.Normalize();

			// Loop through all lines
			foreach (IEditorViewLine viewLine in lines) {
				// Lines not intersecting the range are skipped. The exception is a line with a
				// hard break that ends on the range's start line before the start character.
				if ((!positionRange.IntersectsWith(new TextPositionRange(viewLine.StartPosition, viewLine.EndPosition))) && ((!viewLine.HasHardLineBreak) || (viewLine.EndPosition.Line != positionRange.StartPosition.Line) || (viewLine.EndPosition.Character >= positionRange.StartPosition.Character))) continue;

				// Each line maps the same pixel columns back to positions with BestFit. This keeps
				// the box a straight vertical column even when character widths differ.
				TextPositionRange positionRangeToUse = new TextPositionRange(viewLine.LocationToPosition(horizontalRangeForExtremeLines.Min, LocationToPositionAlgorithm.BestFit, true), viewLine.LocationToPosition(horizontalRangeForExtremeLines.Max, LocationToPositionAlgorithm.BestFit, true));
				IList<TextBounds> viewLineBoundsToAdd = viewLine.GetTextBounds(positionRangeToUse);
				if (viewLineBoundsToAdd.Count > 0) {
					viewLineBoundsList.Add(viewLineBoundsToAdd);

					foreach (TextBounds viewLineBounds in viewLineBoundsToAdd) {
						if (viewLineBounds.IsYValid) {
							// Edges are rounded and shifted by 0.5 so a 1-pixel outline sits on
							// pixel centers. Width and height shrink by 1 to stay inside the
							// bounds, and width is at least 1. For example, Left 10.3 and Right
							// 50.6 give X 10.5 and width 40.
							Rect rect = new Rect(Math.Round(viewLineBounds.Left) + 0.5, Math.Round(viewLineBounds.Top) + 0.5, Math.Max(1, Math.Round(viewLineBounds.Right) - Math.Round(viewLineBounds.Left) - 1), Math.Max(0, Math.Round(viewLineBounds.Height - 1)));
							RectangleGeometry rectGeometry = new RectangleGeometry { Rect = rect };
							CompatibilityHelper.Freeze(rectGeometry);
							CompatibilityHelper.AddGeometry(geometry, rectGeometry);
						}
					}
				}
			}

			// Runs after every line is collected because it compares each line's bounds with the
			// line before it.
			MergeCloseBlocksVertically(geometry, viewLineBoundsList);

			CompatibilityHelper.Freeze(geometry);
			return CompatibilityHelper.GetOutlinedPathGeometry(geometry);
		}

		/// <summary>
		/// Creates a new Geometry which covers the text within the specified range.
		/// </summary>
		/// <param name="view">The view upon which to create the highlight.</param>
		/// <param name="textRangeObj">The range for which to create a highlight.</param>
		/// <param name="fillWidth">Indicates whether to ignore starting/ending x-offsets and always fills to the left/right of the line.</param>
		/// <returns>The newly created <see cref="Geometry"/>.</returns>
		/// <remarks>Not to be confused with a <b>continuous property</b> from within language definition terminology.</remarks>
		/// <exception cref="ArgumentNullException"><paramref name="textRangeObj"/> is a null reference (<b>Nothing</b> in Visual Basic).</exception>
		internal static Geometry GetContinuousGeometry(IEditorView view, ITextRangeProvider textRangeObj, bool fillWidth) {
			if (textRangeObj == null) throw new ArgumentNullException("textRangeObj");
			TextRange textRange = textRangeObj.TextRange;
			// Unlike the other two builders, the range is used as given, without normalizing.
			if (textRange.IsZeroLength) return null;

			List<IEditorViewLine> lines = new List<IEditorViewLine>(view.VisibleViewLines);
			if ((lines == null) || (lines.Count == 0)) return null;

			// Add a line before and after
			IEditorViewLine adjacentLine = lines[0].PreviousLine;
			if (adjacentLine != null) lines.Insert(0, adjacentLine);
			adjacentLine = lines[lines.Count - 1].NextLine;
			if (adjacentLine != null) lines.Add(adjacentLine);

			PathGeometry geometry = new PathGeometry();
			geometry.FillRule = FillRule.Nonzero;

			IList<IList<TextBounds>> viewLineBoundsList = new List<IList<TextBounds>>();

			// Loop through all lines
			foreach (IEditorViewLine viewLine in lines) {
				if (textRange.IntersectsWith(viewLine.TextRange)) {
					IList<TextBounds> viewLineBoundsToAdd = viewLine.GetTextBounds(textRange);
					if (viewLineBoundsToAdd.Count > 0) {
						if (fillWidth) {
							TextBounds bounds1 = viewLineBoundsToAdd[0];
							// With fillWidth, a range that began on an earlier line moves its left
							// edge to -1. This pushes the shape's left side just outside the view.
							if ((bounds1.Left == 0) && (textRange.StartOffset < viewLine.StartOffset)) {
								bounds1 = new TextBounds(-1, bounds1.Top, bounds1.Width + 1, bounds1.Height, bounds1.FlowDirection);
								viewLineBoundsToAdd[0] = bounds1;
							}
							// A range continuing past this line is stretched to the fixed right x
							// of 10000. A single block is widened. Otherwise a block starting at
							// the line end is appended.
							if (textRange.EndOffset > viewLine.EndOffset) {
								if (viewLineBoundsToAdd.Count == 1) viewLineBoundsToAdd[0] = new TextBounds(bounds1.Left, bounds1.Top, 10000 - bounds1.Left, bounds1.Height, bounds1.FlowDirection);
								else {
									TextBounds bounds2 = viewLine.GetCharacterBounds(viewLine.EndOffset);
									viewLineBoundsToAdd.Add(new TextBounds(bounds2.Left, bounds2.Top, 10000 - bounds2.Left, bounds2.Height, bounds2.FlowDirection));
								}
							}
						}
						viewLineBoundsList.Add(viewLineBoundsToAdd);

						foreach (TextBounds viewLineBounds in viewLineBoundsToAdd) {
							if (viewLineBounds.IsYValid) {
								// Uses the same rounding and 0.5 offset as block geometry, except
								// width may reach 0.
								Rect rect = new Rect(Math.Round(viewLineBounds.Left) + 0.5, Math.Round(viewLineBounds.Top) + 0.5, Math.Max(0, Math.Round(viewLineBounds.Right) - Math.Round(viewLineBounds.Left) - 1), Math.Max(0, Math.Round(viewLineBounds.Height - 1)));
								RectangleGeometry rectGeometry = new RectangleGeometry { Rect = rect };
								CompatibilityHelper.Freeze(rectGeometry);
								CompatibilityHelper.AddGeometry(geometry, rectGeometry);
							}
						}
					}
				}
			}

			MergeCloseBlocksVertically(geometry, viewLineBoundsList);

			CompatibilityHelper.Freeze(geometry);
			return CompatibilityHelper.GetOutlinedPathGeometry(geometry);
		}

		/// <summary>
		/// Creates a new Geometry which covers the lines intersecting with the specified range.
		/// </summary>
		/// <param name="view">The view upon which to create the highlight.</param>
		/// <param name="textRangeObj">The range for which to create a highlight.</param>
		/// <returns>The newly created <see cref="Geometry"/>.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="textRangeObj"/> is a null reference (<b>Nothing</b> in Visual Basic).</exception>
		internal static Geometry GetIntersectingLineGeometry(IEditorView view, ITextRangeProvider textRangeObj) {
			if (textRangeObj == null) throw new ArgumentNullException("textRangeObj");
			// Normalized so that StartOffset is never after EndOffset.
			TextRange textRange = textRangeObj.TextRange.NormalizedTextRange;
			if (textRange.IsZeroLength) return null;

			List<IEditorViewLine> lines = new List<IEditorViewLine>(view.VisibleViewLines);
			if ((lines == null) || (lines.Count == 0)) return null;

			double minTop = double.PositiveInfinity;
			double maxBottom = double.NegativeInfinity;

			Rect bounds;
			foreach (IEditorViewLine viewLine in lines) {
				if (viewLine.EndOffset >= textRange.StartOffset) {
					// A line is counted when it ends at or after the range start and starts before
					// the range end.
					if (viewLine.StartOffset - (textRange.IsZeroLength ? 1 : 0) < textRange.EndOffset) {
						bounds = viewLine.Bounds;
						minTop = Math.Min(minTop, bounds.Top);
						maxBottom = Math.Max(maxBottom, bounds.Bottom);
					}
				}
			}

			// Infinite values remain only when no visible line matched, and then there is nothing
			// to draw.
			if (double.IsInfinity(minTop) || double.IsInfinity(maxBottom)) return null;

			// Draws a full-width band from x -1, using the same 0.5 inset and 1-pixel height
			// reduction as the other rectangles.
			RectangleGeometry geometry = new RectangleGeometry { Rect = new Rect(-1, minTop + 0.5, 10000, maxBottom - minTop - 1) };
			CompatibilityHelper.Freeze(geometry);
			return CompatibilityHelper.GetOutlinedPathGeometry(geometry);
		}

		/// <summary>
		/// Merges close blocks that lie on adjacent lines.
		/// </summary>
		private static void MergeCloseBlocksVertically(PathGeometry geometry, IList<IList<TextBounds>> viewLineBoundsList) {

			// Update vertical offsets for first/last view lines if necessary
			UpdateFirstViewLineVerticalLocation(viewLineBoundsList);
			// Both updates must run first. They give off-screen edge lines valid Y values;
			// otherwise the Bottom and Top comparisons below would not match.
			UpdateLastViewLineVerticalLocation(viewLineBoundsList);

			if (viewLineBoundsList.Count > 1) {
				for (int i = 1; i < viewLineBoundsList.Count; i++) {
					IList<TextBounds> viewLineBounds = viewLineBoundsList[i];
					IList<TextBounds> lastViewLineBounds = viewLineBoundsList[i - 1];
					if (lastViewLineBounds != null) {

						// Determine if they connect vertically
						if (lastViewLineBounds[0].Bottom == viewLineBounds[0].Top) {
							// Do width-side-to-width-side analysis
							for (int j = 0, k = 0; (j < lastViewLineBounds.Count) && (k < viewLineBounds.Count); ) {
								if (lastViewLineBounds[j].Rect.IntersectsWith(viewLineBounds[k].Rect)) {
									// The overlap of touching rows has zero height. It is grown by
									// 2 and raised by 1 to bridge the 1-pixel seam left by the
									// inset line rectangles. For rows meeting at y 20, the bridge
									// covers 19 to 21.
									Rect rect = CompatibilityHelper.IntersectRect(lastViewLineBounds[j].Rect, viewLineBounds[k].Rect);
									rect.Width = Math.Max(0, Math.Round(rect.Right) - Math.Round(rect.Left) - 1);
									rect.Height += 2;
									rect.X = Math.Round(rect.X) + 0.5;
									rect.Y -= 1;
									RectangleGeometry rectGeometry = new RectangleGeometry { Rect = rect };
									CompatibilityHelper.Freeze(rectGeometry);
									CompatibilityHelper.AddGeometry(geometry, rectGeometry);
								}
								if (viewLineBounds[k].Right == lastViewLineBounds[j].Right) {
									j++;
									k++;
								}
								else if (viewLineBounds[k].Right > lastViewLineBounds[j].Right) ++j;
								else ++k;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Updates the vertical location of the first view line (if it is off-screen) for view lines that cross the top/bottom of the view.
		/// </summary>
		private static void UpdateFirstViewLineVerticalLocation(IList<IList<TextBounds>> viewLineBoundsList) {
			if ((viewLineBoundsList.Count > 0) && (viewLineBoundsList[0].Count > 0) && (!viewLineBoundsList[0][0].IsYValid)) {
				IList<TextBounds> viewLineBounds = viewLineBoundsList[0];
				// The off-screen line is put back only when the line after it has a valid Y.
				// Otherwise it is dropped from merging.
				viewLineBoundsList.RemoveAt(0);
				double lastBottom = double.NaN;
				if ((viewLineBoundsList.Count > 0) && (viewLineBoundsList[0].Count > 0) && (viewLineBoundsList[0][0].IsYValid)) lastBottom = viewLineBoundsList[0][0].Y - viewLineBounds[0].Height;
				if (!double.IsNaN(lastBottom)) {
					for (int i = viewLineBounds.Count - 1; i >= 0; i--) {
						Rect rect = viewLineBounds[i].Rect;
						// Placed directly above the next line. For example, a next top of 100 and
						// a height of 16 give Y 84.
						rect.Y = lastBottom;
						viewLineBounds[i] = new TextBounds(rect, viewLineBounds[i].FlowDirection);
					}
					viewLineBoundsList.Insert(0, viewLineBounds);
				}
			}
		}

		/// <summary>
		/// Updates the vertical location of the last view line (if it is off-screen) for view lines that cross the top/bottom of the view.
		/// </summary>
		private static void UpdateLastViewLineVerticalLocation(IList<IList<TextBounds>> viewLineBoundsList) {
			if ((viewLineBoundsList.Count > 0) && (viewLineBoundsList[viewLineBoundsList.Count - 1].Count > 0) && (!viewLineBoundsList[viewLineBoundsList.Count - 1][0].IsYValid)) {
				IList<TextBounds> viewLineBounds = viewLineBoundsList[viewLineBoundsList.Count - 1];
				// The off-screen line is put back only when the line before it has a valid Y.
				// Otherwise it is dropped from merging.
				viewLineBoundsList.RemoveAt(viewLineBoundsList.Count - 1);
				double nextTop = double.NaN;
				if ((viewLineBoundsList.Count > 0) && (viewLineBoundsList[viewLineBoundsList.Count - 1].Count > 0) && (viewLineBoundsList[viewLineBoundsList.Count - 1][0].IsYValid)) nextTop = viewLineBoundsList[viewLineBoundsList.Count - 1][0].Bottom;
				if (!double.IsNaN(nextTop)) {
					for (int i = viewLineBounds.Count - 1; i >= 0; i--) {
						Rect rect = viewLineBounds[i].Rect;
						// Placed directly below the previous line, at that line's Bottom.
						rect.Y = nextTop;
						viewLineBounds[i] = new TextBounds(rect, viewLineBounds[i].FlowDirection);
					}
					viewLineBoundsList.Add(viewLineBounds);
				}
			}
		}
	}
}
