using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using QuaneniaSoftware.UI.Xaml.Media;
using Windows.Foundation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives
{
	/// <summary>
	/// Represents a element that hosts a <see cref="EditorView"/>.
	/// </summary>
	public class EditorViewHost : Windows.UI.Xaml.Controls.Panel
	{
		private Windows.UI.Xaml.Controls.Canvas printHost;

		/// <summary>
		/// Initializes a new instance of the <c>EditorViewHost</c> class.
		/// </summary>
		public EditorViewHost()
			: base()
		{
			// The print layer is a plain Canvas rather than an IEditorView, so it survives
			// UpdateViewVisualChildren. Opacity 0 hides it while it stays in the visual tree.
			this.printHost = new Windows.UI.Xaml.Controls.Canvas();
			this.printHost.Opacity = 0;
			this.Children.Add(printHost);
		}

		/// <summary>
		/// Gets the print host.
		/// </summary>
		internal Windows.UI.Xaml.Controls.Panel PrintHost
		{
			get
			{
				return this.printHost;
			}
		}

		/// <summary>
		/// Updates the <see cref="EditorView"/> elements that are in the visual tree.
		/// </summary>
		/// <param name="removeOnly">A value indicating whether the visual elements should only be removed and not recreated.</param>
		internal void UpdateViewVisualChildren(bool removeOnly)
		{
			// Remove existing visual children
			for (int index = this.Children.Count - 1; index >= 0; index--)
			{
				// Walking backwards keeps RemoveAt from shifting indexes not yet visited. Only
				// IEditorView children go, so the print host is never removed.
				if (this.Children[index] is IEditorView)
					this.Children.RemoveAt(index);
			}

			// Add a new one
			if (!removeOnly)
			{
				// If this host is not yet under a SyntaxEditor, no view is added and the panel is
				// left without one.
				var syntaxEditor = VisualTreeHelperExtended.GetAncestor<SyntaxEditor>(this);
				if (syntaxEditor != null)
				{
					var editorView = syntaxEditor.GetView() as EditorView;
					if (editorView != null)
						this.Children.Add(editorView);
				}
			}
		}

		/// <summary>
		/// Provides the behavior for the Arrange pass of Silverlight layout. Classes can override this method to define their own Arrange pass behavior.
		/// </summary>
		/// <param name="finalSize">The final area within the parent that this object should use to arrange itself and its children.</param>
		/// <returns><see cref="T:System.Windows.Size" />The actual size that is used after the element is arranged in layout.</returns>
		protected override Size ArrangeOverride(Size finalSize)
		{
			// Call base
			var result = base.ArrangeOverride(finalSize);

			// Arrange the view
			if (this.Children.Count > 0)
			{
				// Every EditorView child is given the full final area, anchored at the origin.
				var rectangle = new Windows.Foundation.Rect(new Point(), finalSize);
				foreach (var element in this.Children)
				{
					var view = element as EditorView;
					if (view != null)
					    view.Arrange(rectangle);
				}
			}

			return result;
		}

		/// <summary>
		/// Provides the behavior for the Measure pass of Silverlight layout. Classes can override this method to define their own Measure pass behavior.
		/// </summary>
		/// <param name="availableSize">The available size that was given by the layout system. </param>
		/// <returns><see cref="T:System.Windows.Size" />The size that this object determines it needs during layout, based on the specified constraints.</returns>
		protected override Size MeasureOverride(Size availableSize)
		{
			// Call base
			var result = base.MeasureOverride(availableSize);

			// Measure the view
			foreach (var element in this.Children)
			{
				var view = element as EditorView;
				if (view != null)
				{
					view.Measure(availableSize);
					// Each dimension takes the larger of the base result and the view's desired
					// size. A view that wants more than the base reports still gets it.
					result.Width = System.Math.Max(result.Width, view.DesiredSize.Width);
					result.Height = System.Math.Max(result.Height, view.DesiredSize.Height);
				}
			}
			return result;
		}
	}
}
