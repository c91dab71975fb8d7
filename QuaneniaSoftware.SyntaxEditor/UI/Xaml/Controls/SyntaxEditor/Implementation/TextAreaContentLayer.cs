using QuaneniaSoftware.Text.Utility;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {

	/// <summary>
	/// A <see cref="Canvas"/> that represents a text area content layer.
	/// </summary>
	internal class TextAreaContentLayer : Canvas, ITextViewLayer {
		
		private bool isForeground;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextAreaContentLayer"/> class.
		/// </summary>
		/// <param name="isForeground">Indicates whether the layer is on the foreground.</param>
		internal TextAreaContentLayer(bool isForeground) {
			this.isForeground = isForeground;
			// Excluded from hit testing so pointer input reaches the elements beneath the layer.
			this.IsHitTestVisible = false;
		}

		/// <summary>
		/// Updates the lines within the layer.
		/// </summary>
		/// <param name="lineLayouts">The <see cref="TextViewLineLayoutCollection">collection</see> of <see cref="TextViewLineLayout">text view line layouts</see> to update.</param>
		internal void UpdateLines(TextViewLineLayoutCollection lineLayouts) {
			if (lineLayouts != null) {
				// Mark all existing visuals as orphaned
				Dictionary<UIElement, bool> newVisuals = new Dictionary<UIElement, bool>();
				foreach (UIElement child in this.Children) {
					newVisuals.Add(child, false);
				}

				foreach (TextViewLineLayout lineLayout in lineLayouts) {
					UIElement visual = (this.isForeground ? lineLayout.VisualForeground : lineLayout.VisualBackground);
					if (visual != null) {
						// New visuals are appended at the end. Existing visuals keep their
						// positions, so child order may differ from layout order.
						if (newVisuals.ContainsKey(visual)) newVisuals[visual] = true;
						else this.Children.Add(visual);
					}
				}

				// Remove all orphaned visuals
				foreach (KeyValuePair<UIElement, bool> kvp in newVisuals) {
					// Removal happens after the walk over Children is finished, so that collection
					// is not changed while it is being enumerated.
					if (!kvp.Value) this.Children.Remove(kvp.Key);
				}
			}
			else this.Children.Clear();
		}

		/// <summary>
		/// Gets the unique key for the layer.
		/// </summary>
		/// <value>A unique <see cref="string"/> that identifies the layer.</value>
		public string Key {
			// Key and Orderings come from the foreground or background definition. They decide
			// whether the stack places this layer in front of or behind the text.
			get { return this.isForeground ? AdornmentLayerDefinitions.TextForeground.Key : AdornmentLayerDefinitions.TextBackground.Key; }
		}

		/// <summary>
		/// Gets the <see cref="Ordering"/> objects which determine the order of the layer.
		/// </summary>
		/// <value>The <see cref="Ordering"/> objects used to determine the layer order.</value>
		public IEnumerable<Ordering> Orderings {
			get { return this.isForeground ? AdornmentLayerDefinitions.TextForeground.Orderings : AdornmentLayerDefinitions.TextBackground.Orderings; }
		}

		/// <summary>
		/// Gets the <see cref="UIElement"/> used to visually display the layer.
		/// </summary>
		/// <value>A <see cref="UIElement"/> used to display the layer.</value>
		public UIElement VisualElement {
			get { return this; }
		}
	}
}
