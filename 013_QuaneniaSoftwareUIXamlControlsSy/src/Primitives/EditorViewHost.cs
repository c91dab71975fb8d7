using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using QuaneniaSoftware.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives {

	/// <summary>
	///   A panel that hosts a syntax editor view.
	/// </summary>
	public class EditorViewHost : Panel {

		private Canvas printHost;
		
		/// <summary>
		///   Initializes a new instance of the <see cref="EditorViewHost"/> class.
		/// </summary>
		public EditorViewHost() {
			// The print host stays in the tree but is fully transparent, so content placed in it
			// is laid out without being seen.
			this.printHost = new Canvas();
			this.printHost.Opacity = 0;
			this.Children.Add(printHost);
		}

		/// <summary>
		///   Gets a reference to the print host.
		/// </summary>
		internal Panel PrintHost {
			get { return this.printHost; }
		}
		
		/// <summary>
		///   Removes any child <see cref="IEditorView"/> element from the <see cref="EditorViewHost"/> and optionally adds the current view.
		/// </summary>
		internal void UpdateViewVisualChildren(bool removeOnly) {
			// Walking backwards keeps the remaining indexes valid while items are removed.
			for (int i = this.Children.Count - 1; i >= 0; i--) {
				if (this.Children[i] is IEditorView)
					this.Children.RemoveAt(i);
			}

			// The view is only added when a SyntaxEditor ancestor exists and its view is an
			// EditorView; otherwise the host is left without one.
			if (!removeOnly) {
				var syntaxEditor = VisualTreeHelperExtended.GetAncestor<SyntaxEditor>(this);
				if (syntaxEditor != null) {
					var editorView = syntaxEditor.GetView() as EditorView;
					if (editorView != null)
						this.Children.Add(editorView);
				}
			}
		}
		
		/// <summary>
		///   When implemented in a derived class, returns class-specific arrangement to child elements.
		/// </summary>
		/// <param name="finalSize">The final area within the parent that this object should use to arrange itself and its children.</param>
		/// <returns>Size</returns>
		protected override Size ArrangeOverride(Size finalSize) {
			// Only EditorView children are arranged here; other children, the print host included,
			// get only what the base arrange gives them.
			Size result = base.ArrangeOverride(finalSize);

			if (this.Children.Count > 0) {
				// The view fills the whole host, starting at its top-left corner.
				Rect finalRect = new Rect(new Point(), finalSize);

				// Arrange the editor view
				EditorView editorView;
				foreach (UIElement child in this.Children) {
					editorView = child as EditorView;
					if (editorView != null)
						editorView.Arrange(finalRect);
				}
			}

			return result;
		}
		
		/// <summary>
		///   When implemented in a derived class, returns class-specific measurement logic given the specified available size.
		/// </summary>
		/// <param name="availableSize">The available size that was given by the parent.</param>
		/// <returns>Size</returns>
		protected override Size MeasureOverride(Size availableSize) {
			// The host reports the larger of the base result and each view's desired size in each
			// dimension.
			Size result = base.MeasureOverride(availableSize);

			// Measure the editor view
			EditorView editorView;
			foreach (UIElement child in this.Children) {
				editorView = child as EditorView;
				if (editorView != null) {
					// The view is given the host's full available size, which may be infinite.
					editorView.Measure(availableSize);
					result.Width = Math.Max(result.Width, editorView.DesiredSize.Width);
					result.Height = Math.Max(result.Height, editorView.DesiredSize.Height);
				}
			}

			return result;
		}
		
	}
}
