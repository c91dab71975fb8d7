using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Utility;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments.Implementation;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {

	/// <summary>
	/// A <see cref="Canvas"/> which contains <see cref="ITextViewLayer">text view layer</see> objects.
	/// </summary>
	internal class TextViewLayerStack : Canvas {

		/// <summary>
		/// Kept in the same order as Children once AddLayer has run.
		/// </summary>
		private List<ITextViewLayer> layers = new List<ITextViewLayer>();

		/// <summary>
		/// Updates the layout of any <see cref="AdornmentLayer">adornment layers</see> as necessary.
		/// </summary>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/> in which to perform the update.</param>
		internal void UpdateLayout(ITextSnapshot snapshot) {

			// Update the layout of each AdornmentLayer
			foreach (ITextViewLayer layer in this.layers) {
				AdornmentLayer adornmentLayer = layer as AdornmentLayer;
				// Only AdornmentLayer instances have layout to update. Other layers are skipped.
				if (adornmentLayer != null) adornmentLayer.UpdateLayout(snapshot);
			}
		}

		/// <summary>
		/// Adds a <see cref="ITextViewLayer">text view layer</see> in the correct display order.
		/// </summary>
		/// <param name="newLayer">The new <see cref="ITextViewLayer"/>.</param>
		/// <exception cref="ArgumentNullException"><paramref name="newLayer"/> is a null reference (<b>Nothing</b> in Visual Basic).</exception>
		public void AddLayer(ITextViewLayer newLayer) {
			if (newLayer == null) throw new System.ArgumentNullException("newLayer");

			// Add the layer
			this.layers.Add(newLayer);

			// Re-order the layers
			ITextViewLayer[] sortedLayers = OrderableHelper.Sort<ITextViewLayer>(this.layers.ToArray());
			// The sorted order is reversed before being applied. The helper's first layer
			// therefore ends up last in Children and draws on top.
			System.Array.Reverse(sortedLayers);
			this.layers.Clear();
			this.layers.AddRange(sortedLayers);

			// Re-add layers to the Children
			this.Children.Clear();
			foreach (ITextViewLayer layer in this.layers) this.Children.Add(layer.VisualElement);
		}

		/// <summary>
		/// Returns the <see cref="ITextViewLayer">text view layer</see> with the specified unique key.
		/// </summary>
		/// <param name="key">The unique key identifying the <see cref="ITextViewLayer"/> to retrieve.</param>
		/// <returns>The <see cref="ITextViewLayer"/> with the specified unique key.</returns>
		public ITextViewLayer GetLayer(string key) {
			foreach (ITextViewLayer layer in this.layers) {
				// Returns the first layer with a matching key using case-sensitive comparison, or
				// null when none matches.
				if (layer.Key == key) return layer;
			}
			return null;
		}
	}
}
