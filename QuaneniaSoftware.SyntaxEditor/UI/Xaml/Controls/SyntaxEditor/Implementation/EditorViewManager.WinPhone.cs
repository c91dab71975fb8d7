using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {
	/// <summary>
	/// Manages views for a <see cref="SyntaxEditor" />.
	/// </summary>
	internal class EditorViewManager {
		
		/// <summary>
		/// Only one view exists on this platform, so the active view is always either null or the
		/// lower-right view.
		/// </summary>
		private Primitives.EditorView activeView;
		private Primitives.EditorView viewLowerRight;

		/// <summary>
		/// Gets or sets the active <see cref="EditorView" />.
		/// </summary>
		internal Primitives.EditorView ActiveView {
			get {
				if (this.activeView == null) {
					// The active view is resolved lazily: the first read after the view exists
					// adopts it and marks it active.
					this.activeView = this.viewLowerRight;
					if (this.activeView != null) this.activeView.IsActive = true;
				}
				return this.activeView;
			}
			set {
				if ((value != null) && (this.activeView != value)) {
					// The previous active view is deactivated before the new one is activated, so
					// at most one view reports IsActive.
					Primitives.EditorView oldViewLowerRight = this.activeView;
					if (oldViewLowerRight != null) oldViewLowerRight.IsActive = false;
					this.activeView = value;
					this.activeView.IsActive = true;
					// Focus moves only when the old view held keyboard focus, so a switch never
					// steals focus from elsewhere.
					if ((oldViewLowerRight != null) && (QuaneniaSoftware.Compatibility.CompatibilityHelper.IsKeyboardFocusWithin(oldViewLowerRight))) this.activeView.Focus();
				}
			}
		}

		/// <summary>
		/// Creates a new <see cref="EditorView" />.
		/// </summary>
		/// <param name="syntaxEditor">The <see cref="SyntaxEditor" /> that owns the view.</param>
		private void CreateView(SyntaxEditor syntaxEditor) {
			// Creation runs at most once; later calls leave the existing view and raise no second
			// opened event.
			if (this.ViewExists()) return;

			viewLowerRight = new Primitives.EditorView(
				syntaxEditor,
				EditorViewPlacement.Default
			);

			// Listeners are notified before the arrange is invalidated, so handlers can adjust the
			// view before the next layout pass.
			syntaxEditor.RaiseViewOpenedEvent(viewLowerRight);
			syntaxEditor.InvalidateArrange();
		}	
		
		internal Primitives.EditorView GetView() {
			return viewLowerRight;
		}

		/// <summary>
		/// Gets whether the list of views is non-null and has items.
		/// </summary>
		private bool HasViews {
			get { return (this.viewLowerRight != null); }
		}
				
		/// <summary>
		/// Called to initialize the view management.
		/// </summary>
		internal void InitializeViews(SyntaxEditor syntaxEditor) {
			this.ResetViews(syntaxEditor);
		}

		/// <summary>
		/// Invalidates measuring of the <see cref="TextLineNumberMargin" /> so it can recalculate its width.
		/// </summary>
		internal void InvalidateLineNumberMarginMeasure() {
			// Ensure views are non-null
			if (this.Views != null) {
				foreach (Primitives.EditorView view in this.Views) {
					if (view != null) {
						Primitives.TextLineNumberMarginBase lineNumberMargin = view.Margins.OfType<Primitives.TextLineNumberMarginBase>().FirstOrDefault();
						if (lineNumberMargin != null) lineNumberMargin.CheckForWidthChange();
					}
				}
			}
		}

		/// <summary>
		/// Invalidates the specified editor view text range.
		/// </summary>
		/// <param name="snapshotRange">The <see cref="QuaneniaSoftware.Text.TextSnapshotRange" /> that encompasses the visual changes.</param>
		internal void InvalidateTextRange(QuaneniaSoftware.Text.TextSnapshotRange snapshotRange) {
			IEditorView view = this.ActiveView;
			if ((view != null) && (view.SyntaxEditor != null)) {
				// Work is marshalled onto the editor's thread when called from another thread,
				// because views may only be touched from the UI thread.
				QuaneniaSoftware.Compatibility.CompatibilityHelper.CheckAccessAndInvoke<object>(
					view.SyntaxEditor,
					delegate {
						// A deleted range is the signal to redraw everything, which is how
						// InvalidateViews requests a full refresh.
						if (snapshotRange.IsDeleted) {
							if (this.viewLowerRight != null) {
								this.viewLowerRight.InvalidateAll();
							}
						}
						else {
							// Ranges from a different document are ignored, so only changes to the
							// text this view shows redraw it.
							if ((this.viewLowerRight != null) && (snapshotRange.Snapshot.Document == this.viewLowerRight.CurrentSnapshot.Document)) {
								this.viewLowerRight.InvalidateTextRange(snapshotRange);
							}
						}
					},
					null
				);
			}
		}

		/// <summary>
		/// Invalidates all views.
		/// </summary>
		internal void InvalidateViews() {
			this.InvalidateTextRange(QuaneniaSoftware.Text.TextSnapshotRange.Deleted);
		}

		/// <summary>
		/// Called when the document text changes
		/// </summary>
		/// <param name="e">The <see cref="TextSnapshotChangedEventArgs" /> event arguments.</param>
		internal void NotifyDocumentTextChanged(QuaneniaSoftware.Text.TextSnapshotChangedEventArgs e) {
			IEditorView view = this.ActiveView;
			if ((view != null) && (view.SyntaxEditor != null)) {
				QuaneniaSoftware.Compatibility.CompatibilityHelper.CheckAccessAndInvoke<object>(
					view.SyntaxEditor,
					delegate {
						if (this.viewLowerRight != null) {
							// The new snapshot is queued as pending rather than applied here; the
							// view takes it up on its own schedule.
							this.viewLowerRight.SetPendingSnapshot(e.NewSnapshot, e.TextChange);
						}
					},
					null
				);
			}
		}

		/// <summary>
		/// Called when the editor's <see cref="SyntaxEditor.IsOverwriteModeActive" /> property changes.
		/// </summary>
		internal void ProcessIsOverwriteModeActiveChange() {
			ICollection<Primitives.EditorView> targetViews = this.Views;
			foreach (Primitives.EditorView view in targetViews) {
				view.UpdateCaretPosition();
			}
		}

		/// <summary>
		/// Called when the editor's <see cref="SyntaxEditor.ScrollBarTrayFactory" /> property changes.
		/// </summary>
		internal void ProcessScrollBarUIChange() {
			ICollection<Primitives.EditorView> targetViews = this.Views;
			foreach (Primitives.EditorView view in targetViews) {
				view.NotifyScrollBarUIChanged();
			}
		}

		/// <summary>
		/// Called when the editor's <see cref="SyntaxEditor.ViewMarginFactory" /> property changes.
		/// </summary>
		internal void ProcessViewMarginFactoryChange() {
			ICollection<Primitives.EditorView> targetViews = this.Views;
			foreach (Primitives.EditorView view in targetViews) {
				view.InitializeMargins();
			}
		}

		/// <summary>
		/// Called when the editor's <see cref="SyntaxEditor.WordWrapMode" /> property changes.
		/// </summary>
		internal void ProcessWordWrapModeChange() {
			ICollection<Primitives.EditorView> targetViews = this.Views;
			foreach (Primitives.EditorView view in targetViews) {
				view.NotifyWordWrapModeChanged();
			}
			// Word wrap changes line layout throughout, so after each view is notified the whole
			// view is invalidated.
			this.InvalidateViews();
		}

		/// <summary>
		/// Recreates all views.
		/// </summary>
		/// <param name="syntaxEditor">The <see cref="SyntaxEditor" /> that owns this manager.</param>
		internal void ResetViews(SyntaxEditor syntaxEditor) {
			// Views are only ever created when missing, never replaced, despite the reset name.
			if (!this.HasViews) this.CreateView(syntaxEditor);
		}

		/// <summary>
		/// Returns whether the view already exists.
		/// </summary>
		private bool ViewExists() {
			return (this.GetView() != null);
		}

		/// <summary>
		/// Gets the editor views to which commands should apply.
		/// </summary>
		internal ICollection<Primitives.EditorView> Views {
			get {
                // A new list is built on every read, so callers may iterate it while views change
                // without affecting the manager.
                List<Primitives.EditorView> targetViews = new List<Primitives.EditorView>();
				if (this.viewLowerRight != null) targetViews.Add(this.viewLowerRight);
				return targetViews;
			}
		}
    }
}
