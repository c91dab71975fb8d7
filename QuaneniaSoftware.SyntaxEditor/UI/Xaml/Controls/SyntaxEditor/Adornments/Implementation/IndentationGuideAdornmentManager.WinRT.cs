using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments.Implementation {
	/// <summary>
	/// Draws one-pixel vertical guides at each tab stop inside leading whitespace. A blank line
	/// borrows its guides from nearby code, so the guides do not break across empty lines.
	/// </summary>
	internal class IndentationGuideAdornmentManager : AdornmentManagerBase<IEditorView> {

		/// <summary>
		/// Caps the walk beyond the visible lines. The check is a post-increment with &gt;, so up
		/// to 27 lines past the visible edge are examined.
		/// </summary>
		private const int MaxInheritedIndentAmountSearchLineCount = 25;
		private int brushCacheVersion = 0;
		private Windows.UI.Xaml.Media.Brush guideBrush;
		/// <summary>
		/// Holds the number of guides drawn on each blank visible line. Later layouts use it to
		/// skip redrawing lines whose inherited amount has not changed.
		/// </summary>
		private Dictionary<ITextViewLine, int> whitespaceOnlyViewLineGuideCounts = new Dictionary<ITextViewLine, int>();

		/// <summary>
		/// Initializes a new instance of the <see cref="IndentationGuideAdornmentManager"/> class.
		/// </summary>
		/// <param name="view">The view.</param>
		private IndentationGuideAdornmentManager(IEditorView view) : base(view, AdornmentLayerDefinitions.Guides, false) {
			// Update active state
			this.UpdateIsActive();

			// Check for brush caching updates
			this.CheckForBrushCacheUpdate();

			// Handle events
			view.TextAreaLayout += new EventHandler<TextViewTextAreaLayoutEventArgs>(this.OnViewTextAreaLayout);
		}

		/// <summary>
		/// Adds a new whitespace adornment over the specified text view line.
		/// </summary>
		/// <param name="viewLine">An <see cref="ITextViewLine"/> instance to add an adornment to.</param>
		/// <param name="offset">The offset.</param>
		/// <param name="virtualSpaces">The number of virtual spaces at the offset.</param>
		private void AddAdornmentToViewLine(ITextViewLine viewLine, int offset, int virtualSpaces) {
			// Add the adornment
			Windows.UI.Xaml.UIElement element = this.CreateLine(Math.Round(viewLine.Bounds.Height));
			// The character bound is relative to the line, so the line's left edge is added to get
			// layer coordinates.
			TextBounds offsetBounds = viewLine.GetCharacterBounds(offset);
			var p = new Windows.Foundation.Point(Math.Round(viewLine.Bounds.Left + offsetBounds.Left), Math.Round(viewLine.Bounds.Top));
			// A blank line can have guides past its text, so virtual spaces are turned into pixels
			// using the editor's space width.
			if ((virtualSpaces > 0) && (base.View != null))
				p.X += Math.Round(virtualSpaces * base.View.SyntaxEditor.SpaceWidth);
			base.AdornmentLayer.AddAdornment(element, p, viewLine, null);
		}

		/// <summary>
		/// Adds adornments to a new or updated text view line.
		/// </summary>
		/// <param name="viewLine">The text view line.</param>
		/// <returns>An int indicating the number of adornments created.</returns>
		private int AddAdornmentsToViewLine(ITextViewLine viewLine) {
			QuaneniaSoftware.Text.ITextSnapshot snapshot = viewLine.SnapshotRange.Snapshot;

			int offset = viewLine.StartOffset;
			// Tab size is clamped to at least 1, which prevents the modulo and the step below from
			// dividing by zero or looping forever.
			int tabSize = Math.Max(1, snapshot.Document.TabSize);
			int count = 0;

			if (IsViewLineWhitespaceOnly(viewLine)) {
				// Get the inherited indent amount from previous visible, documented code
				int inheritedIndentAmount = this.GetInheritedIndentAmount(viewLine);
				if (inheritedIndentAmount > 0) {
					int currentIndentAmount = 0;
					// Guides are placed only at whole tab stops that do not exceed the inherited
					// amount. For example, with amount 10 and tab size 4, guides go at columns 4
					// and 8, and the final step to 12 is skipped.
					while (inheritedIndentAmount > currentIndentAmount) {
						currentIndentAmount += tabSize;
						if (inheritedIndentAmount >= currentIndentAmount) {
							this.AddAdornmentToViewLine(viewLine, offset, currentIndentAmount);
							count++;
						}
					}
				}
			}
			else {
				// Guides are placed at the start of each whitespace unit after the first. A tab
				// always ends a unit, and spaces end one every tabSize columns. With tab size 4
				// and eight spaces, one guide is drawn at index 4.
				int column = 0;
				bool hadWhitespace = false;
				int firstNonWhitespaceCharacterIndex = viewLine.FirstNonWhitespaceCharacterIndex;
				for (int i = 0; i < firstNonWhitespaceCharacterIndex; i++) {
					char ch = snapshot[offset + i];
					switch (ch) {
						case '\t':
							// We need to advance the column to the end
							if (hadWhitespace) {
								this.AddAdornmentToViewLine(viewLine, (offset + i), 0); 
								count++;
							}
							column = 0;
							hadWhitespace = true;
							break;

						case ' ':
							if (hadWhitespace) {
								this.AddAdornmentToViewLine(viewLine, (offset + i), 0); 
								count++;
							}
							column = (column + 1) % tabSize;
							hadWhitespace = (column == 0);
							break;

						default:
							// The scan stops at the first character that is not a tab or a space,
							// even if it comes before FirstNonWhitespaceCharacterIndex.
							return count;
					}
				}
			}

			return count;
		}

		/// <summary>
		/// Adds adornments to a set of new or updated text view lines.
		/// </summary>
		/// <param name="viewLines">The text view lines.</param>
		private void AddAdornmentsToViewLines(IEnumerable<ITextViewLine> viewLines) {
			foreach (ITextViewLine viewLine in viewLines) {
				int adornmentsAdded = this.AddAdornmentsToViewLine(viewLine);
				if (IsViewLineWhitespaceOnly(viewLine))
					whitespaceOnlyViewLineGuideCounts[viewLine] = adornmentsAdded;
				else
					whitespaceOnlyViewLineGuideCounts.Remove(viewLine);
			}
		}

		/// <summary>
		/// Checks for and applies changes to cached brushes.
		/// </summary>
		/// <returns><see langword="true"/> if changed; otherwise, <see langword="false"/>.</returns>
		private bool CheckForBrushCacheUpdate() {
			// Brushes are refreshed only while the manager is active. The cache version starts at
			// 0, so the first check while active picks up the brush whenever the cache version is
			// not 0.
			if ((base.View != null) && this.IsActive) {
				QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation.RenderingCacheData renderingCache = base.View.SyntaxEditor.RenderingCache[base.View];
				if (renderingCache.Version != this.brushCacheVersion) {
					this.brushCacheVersion = renderingCache.Version;
					this.guideBrush = renderingCache.IndentationGuideBackground;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Removes all adornments from the adornment layer.
		/// </summary>
		private void ClearAdornments() {
			// Only adornments on visible lines are cleared. Lines that are no longer visible were
			// already cleared through RemovedViewLines.
			if ((base.View != null) && (base.View.VisibleViewLines != null)) {
				foreach (IEditorViewLine viewLine in base.View.VisibleViewLines)
					base.AdornmentLayer.RemoveAdornments(base.AdornmentLayer.FindAdornments(viewLine));
			}
			if (whitespaceOnlyViewLineGuideCounts.Count > 0)
				whitespaceOnlyViewLineGuideCounts.Clear();
		}

		/// <summary>
		/// Creates a new indentation line.
		/// </summary>
		/// <param name="height">The height.</param>
		/// <returns></returns>
		private Windows.UI.Xaml.UIElement CreateLine(double height) {
			Windows.UI.Xaml.Shapes.Rectangle result = new Windows.UI.Xaml.Shapes.Rectangle();
			result.Width = 1;
			result.Height = height;
			result.Fill = this.guideBrush;
			return result;
		}

		/// <summary>
		/// Returns the amount of indentation that the specified view line should have.
		/// </summary>
		/// <param name="viewLine">The view line.</param>
		/// <returns>An int indicating the amount of indentation.</returns>
		private int GetInheritedIndentAmount(ITextViewLine viewLine) {
			// Returns -1 when neither direction finds a non-blank line. Callers treat any value of
			// 0 or less as having no guides.
			return Math.Max(this.GetInheritedIndentAmountFromPreviousLines(viewLine), this.GetInheritedIndentAmountFromNextLines(viewLine));
		}

		/// <summary>
		/// Returns the amount of indentation that the specified view line should have based on the indentation of preceeding lines.
		/// </summary>
		/// <param name="viewLine">The view line.</param>
		/// <returns>An int indicating the amount of indentation.</returns>
		private int GetInheritedIndentAmountFromPreviousLines(ITextViewLine viewLine) {
			int result = -1;

			// Check if the view has visible lines
			ITextView tView = this.View;
			if ((tView != null) && (tView.VisibleViewLines != null)) {
				// Find the index of the view line
				int viewLineIndex = tView.VisibleViewLines.IndexOf(viewLine);

				// Look for the last viewLine with indentation
				while (viewLineIndex > 0) {
					// Searches the visible lines first. Only if that fails does it walk past the
					// top visible line through PreviousLine.
					ITextViewLine viewLinePrevious = tView.VisibleViewLines[--viewLineIndex];
					if ((viewLinePrevious != null) && !IsViewLineWhitespaceOnly(viewLinePrevious)) {
						result = viewLinePrevious.IndentAmount;
						break;
					}
				}

				// See if we didn't find a valid previous line, but do have preceding visible lines
				if ((result == -1) && (tView.VisibleViewLines.Count > 0)) {
					// The walk starts at the first visible line, not at the given line, because
					// the visible lines above it were already checked.
					IEditorViewLine viewLinePrevious = tView.VisibleViewLines[0] as IEditorViewLine;
					if (viewLinePrevious != null) {
						// Walk backwards through the lines looking for indentation
						int linesSearched = 0;
						viewLinePrevious = viewLinePrevious.PreviousLine;
						while (viewLinePrevious != null) {
							if (!IsViewLineWhitespaceOnly(viewLinePrevious)) {
								result = viewLinePrevious.IndentAmount;
								break;
							}
							else if (viewLinePrevious.IsFirstLine) {
								break;
							}
							else if (linesSearched++ > MaxInheritedIndentAmountSearchLineCount) {
								break;
							}

							viewLinePrevious = viewLinePrevious.PreviousLine;
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Returns the amount of indentation that the specified view line should have based on the indentation of following lines.
		/// </summary>
		/// <param name="viewLine">The view line.</param>
		/// <returns>An int indicating the amount of indentation.</returns>
		private int GetInheritedIndentAmountFromNextLines(ITextViewLine viewLine) {
			int result = -1;

			// Check if the view has visible lines
			ITextView tView = this.View;
			if ((tView != null) && (tView.VisibleViewLines != null)) {
				// Find the index of the view line
				int viewLineIndex = tView.VisibleViewLines.IndexOf(viewLine);

				// Look for the next viewLine with indentation
				while (viewLineIndex < tView.VisibleViewLines.Count - 1) {
					ITextViewLine viewLineNext = tView.VisibleViewLines[++viewLineIndex];
					if ((viewLineNext != null) && !IsViewLineWhitespaceOnly(viewLineNext)) {
						result = viewLineNext.IndentAmount;
						break;
					}
				}

				// See if we didn't find a valid next line, but do have following visible lines
				if ((result == -1) && (tView.VisibleViewLines.Count > 0)) {
					// This mirrors the backward walk and starts beyond the last visible line.
					IEditorViewLine viewLineNext = tView.VisibleViewLines[tView.VisibleViewLines.Count - 1] as IEditorViewLine;
					if (viewLineNext != null) {
						// Walk forwards through the lines looking for indentation
						int linesSearched = 0;
						viewLineNext = viewLineNext.NextLine;
						while (viewLineNext != null) {
							if (!IsViewLineWhitespaceOnly(viewLineNext)) {
								result = viewLineNext.IndentAmount;
								break;
							}
							else if (viewLineNext.IsLastLine) {
								break;
							}
							else if (linesSearched++ > MaxInheritedIndentAmountSearchLineCount) {
								break;
							}

							viewLineNext = viewLineNext.NextLine;
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Returns a value indicating whether the specified view line contains only whitespace.
		/// </summary>
		/// <param name="viewLine">The view line.</param>
		/// <returns>
		/// <c>true</c> if the view line contains only whitespace; otherwise, <c>false</c>.
		/// </returns>
		private static bool IsViewLineWhitespaceOnly(ITextViewLine viewLine) {
			// A line with no characters counts as whitespace-only.
			return (viewLine.FirstNonWhitespaceCharacterIndex >= viewLine.CharacterCount);
		}

		/// <summary>
		/// Invoked when the view has updated a text area layout.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">An <see cref="QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextViewTextAreaLayoutEventArgs"/> that contains the event data.</param>
		private void OnViewTextAreaLayout(object sender, TextViewTextAreaLayoutEventArgs e) {
			// Remove adornments from removed view lines
			foreach (ITextViewLine viewLine in e.RemovedViewLines) {
				this.AdornmentLayer.RemoveAdornments(this.AdornmentLayer.FindAdornments(viewLine));
				// The count is removed along with the adornments so the dictionary does not keep
				// lines that have left the view.
				this.whitespaceOnlyViewLineGuideCounts.Remove(viewLine);
			}

			// Update the active state
			this.UpdateIsActive();

			// Check if the brush cache has changed and we're still active (if no brush caching this will be true)
			bool brushCacheHasChanged = this.CheckForBrushCacheUpdate();
			// A brush change forces every visible guide to be rebuilt, because existing rectangles
			// keep the old Fill.
			if ((base.View != null) && this.IsActive) {
				if (brushCacheHasChanged) {
					// We need to recreate all guides since the indentation guide brushes have changed
					this.ClearAdornments();
					if (base.View.VisibleViewLines != null)
						this.AddAdornmentsToViewLines(base.View.VisibleViewLines);
				}
				else {
					// Fix adornments in translated view lines
					foreach (ITextViewLine translatedViewLine in e.TranslatedViewLines) {
						IAdornment[] adornments = base.AdornmentLayer.FindAdornments(translatedViewLine);
						foreach (IAdornment adornment in adornments)
							adornment.Translate(0, translatedViewLine.TranslationY);
					}

					// Add or update adornments on new or updated view lines
					this.AddAdornmentsToViewLines(e.AddedOrUpdatedViewLines);

					// Check for inheritance
					if (base.View.VisibleViewLines != null) {
						// An edit on one line can change what nearby blank lines inherit, so blank
						// lines that were not re-laid out are checked again.
						foreach (IEditorViewLine viewLine in base.View.VisibleViewLines) {
							if (IsViewLineWhitespaceOnly(viewLine) && !e.AddedOrUpdatedViewLines.Contains(viewLine))
								this.UpdateInheritedIndentAmount(viewLine);
						}
					}
				}
			}
			else {
				// Remove indentation guides since the option is not enabled or highlighting is enabled (and always takes precedence)
				this.ClearAdornments();
			}
		}

		/// <summary>
		/// Updates the inherited indent amount adornment.
		/// </summary>
		/// <param name="viewLine">The view line.</param>
		private void UpdateInheritedIndentAmount(ITextViewLine viewLine) {
			// Calculate the new guide count
			int newGuideCount = this.GetInheritedIndentAmount(viewLine) / Math.Max(1, View.SyntaxEditor.Document.TabSize);

			// Compare the inherited indent amount to what's currently shown
			int currentGuideCount = 0;
			// A missing entry reads as 0, so a blank line never counted is rebuilt only when it
			// now needs guides.
			this.whitespaceOnlyViewLineGuideCounts.TryGetValue(viewLine, out currentGuideCount);
			if (newGuideCount != currentGuideCount) {
				// Remove all adornments from the view line
				AdornmentLayer.RemoveAdornments(AdornmentLayer.FindAdornments(viewLine));

				// Recreate guides
				whitespaceOnlyViewLineGuideCounts[viewLine] = this.AddAdornmentsToViewLine(viewLine);
			}
		}

		/// <summary>
		/// Updates the active state.
		/// </summary>
		private void UpdateIsActive() {
			this.IsActive = this.View.SyntaxEditor.AreIndentationGuidesVisible;
		}

		/// <summary>
		/// Attaches the <see cref="IndentationGuideAdornmentManager"/> to the specified editor view.
		/// </summary>
		/// <param name="view">The view.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "QuaneniaSoftware.Windows.Controls.SyntaxEditor.Adornments.Implementation.CurrentLineHighlightManager")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "QuaneniaSoftware.Windows.Controls.SyntaxEditor.Adornments.Implementation.IndentationGuideAdornmentManager")]
		public static void AttachToView(IEditorView view) {
			// The instance is not stored here. It stays alive through the view's event
			// subscription until OnClosed.
			new IndentationGuideAdornmentManager(view);
		}

		/// <summary>
		/// Invoked when the manager has closed.
		/// </summary>
		protected override void OnClosed() {
			// Remove events
			base.View.TextAreaLayout -= new EventHandler<TextViewTextAreaLayoutEventArgs>(this.OnViewTextAreaLayout);

			// Clear dictionary
			whitespaceOnlyViewLineGuideCounts.Clear();

			// Call base method
			base.OnClosed();
		}
	}
}
